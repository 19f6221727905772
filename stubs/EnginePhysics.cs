// Stand-in for the Unity engine: physics (colliders, OverlapSphere, Raycast, triggers, CharacterController,
// Rigidbody), NavMeshAgent and LayerMask. Shapes are axis-aligned: spheres, boxes, vertical capsules.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // A world shape: an axis-aligned box, or a vertical segment (x, z, y from lo to hi) swept by a radius.
    internal struct Shape
    {
        public bool box;
        public Vector3 min, max;
        public Vector3 c;
        public float lo, hi, r;

        public static Shape Box(Vector3 center, Vector3 half) =>
            new Shape { box = true, min = center - half, max = center + half };

        public static Shape Segment(Vector3 center, float halfSegment, float radius) =>
            new Shape { c = center, lo = center.y - halfSegment, hi = center.y + halfSegment, r = radius };

        public Vector3 BoundsMin => box ? min : new Vector3(c.x - r, lo - r, c.z - r);
        public Vector3 BoundsMax => box ? max : new Vector3(c.x + r, hi + r, c.z + r);

        static float Gap(float aMin, float aMax, float bMin, float bMax) => Math.Max(0f, Math.Max(aMin - bMax, bMin - aMax));

        public static bool Overlap(Shape a, Shape b)
        {
            if (a.box && b.box)
                return a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y
                    && a.min.z <= b.max.z && a.max.z >= b.min.z;
            if (a.box) { Shape t = a; a = b; b = t; }
            float dx, dy, dz, rr;
            if (b.box)
            {
                dx = Gap(a.c.x, a.c.x, b.min.x, b.max.x);
                dz = Gap(a.c.z, a.c.z, b.min.z, b.max.z);
                dy = Gap(a.lo, a.hi, b.min.y, b.max.y);
                rr = a.r;
            }
            else
            {
                dx = a.c.x - b.c.x;
                dz = a.c.z - b.c.z;
                dy = Gap(a.lo, a.hi, b.lo, b.hi);
                rr = a.r + b.r;
            }
            return dx * dx + dy * dy + dz * dz <= rr * rr;
        }

        // Distance along the ray to where it enters the shape; -1 when it misses or starts inside.
        public float Raycast(Ray ray)
        {
            Vector3 o = ray.origin, d = ray.direction;
            if (box)
            {
                float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
                int axis = -1;
                for (int i = 0; i < 3; i++)
                {
                    float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
                    float mn = i == 0 ? min.x : i == 1 ? min.y : min.z, mx = i == 0 ? max.x : i == 1 ? max.y : max.z;
                    if (Math.Abs(di) < 1e-9f)
                    {
                        if (oi < mn || oi > mx) return -1f;
                        continue;
                    }
                    float t1 = (mn - oi) / di, t2 = (mx - oi) / di;
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    if (t1 > tmin) { tmin = t1; axis = i; }
                    if (t2 < tmax) tmax = t2;
                }
                if (tmin > tmax || tmin < 0f || axis < 0) return -1f;
                return tmin;
            }
            // Starting inside: no hit.
            float oy = Mathf.Clamp(o.y, lo, hi);
            if ((o - new Vector3(c.x, oy, c.z)).sqrMagnitude <= r * r) return -1f;
            float best = -1f;
            // side of the cylinder
            float a = d.x * d.x + d.z * d.z;
            if (a > 1e-12f)
            {
                float px = o.x - c.x, pz = o.z - c.z;
                float b = px * d.x + pz * d.z, cc = px * px + pz * pz - r * r;
                float disc = b * b - a * cc;
                if (disc >= 0f)
                {
                    float t = (-b - (float)Math.Sqrt(disc)) / a;
                    float y = o.y + t * d.y;
                    if (t >= 0f && y >= lo && y <= hi) best = t;
                }
            }
            // end spheres
            foreach (float sy in new[] { lo, hi })
            {
                Vector3 sc = new Vector3(c.x, sy, c.z), p0 = o - sc;
                float b = Vector3.Dot(p0, d), cc = p0.sqrMagnitude - r * r, disc = b * b - cc;
                if (disc < 0f) continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t >= 0f && (best < 0f || t < best)) best = t;
            }
            return best;
        }
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] bool m_IsTrigger;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool isTrigger { get => m_IsTrigger; set => m_IsTrigger = value; }

        /// <summary>The Rigidbody on this object or the nearest parent that has one.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; !(t is null); t = t.m_Parent)
                {
                    var rb = t.m_GameObject.GetComponent<Rigidbody>();
                    if (!(rb is null)) return rb;
                }
                return null;
            }
        }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Shape s = GetShape();
            Vector3 mn = s.BoundsMin, mx = s.BoundsMax;
            return new Vector3(Mathf.Clamp(position.x, mn.x, mx.x), Mathf.Clamp(position.y, mn.y, mx.y),
                Mathf.Clamp(position.z, mn.z, mx.z));
        }

        internal virtual Shape GetShape() => Shape.Segment(transform.position, 0f, 0f);

        internal static float MaxAbs(float a, float b) => Math.Max(Math.Abs(a), Math.Abs(b));

        internal Shape CapsuleShape(Vector3 center, float radius, float height)
        {
            Vector3 s = transform.LossyScale;
            float r = radius * MaxAbs(s.x, s.z), h = height * Math.Abs(s.y);
            return Shape.Segment(transform.LocalToWorld(center), Math.Max(0f, h / 2f - r), r);
        }
    }

    public class SphereCollider : Collider
    {
        [SerializeField] float m_Radius = 0.5f;

        public float radius { get => m_Radius; set => m_Radius = value; }

        /// <summary>
        /// The sphere always sits at the transform's position in this stub. Unity's SphereCollider
        /// also has a center offset, which this stub neither stores nor applies.
        /// </summary>
        internal override Shape GetShape()
        {
            Vector3 s = transform.LossyScale;
            return Shape.Segment(transform.position, 0f, m_Radius * MaxAbs(MaxAbs(s.x, s.y), s.z));
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Size = Vector3.one;

        public Vector3 size { get => m_Size; set => m_Size = value; }

        /// <summary>
        /// The box stays axis-aligned and centred on the transform's position whatever the
        /// rotation. Unity's BoxCollider turns with the transform and is shifted by its center
        /// offset.
        /// </summary>
        internal override Shape GetShape()
        {
            Vector3 s = transform.LossyScale;
            var half = new Vector3(Math.Abs(m_Size.x * s.x), Math.Abs(m_Size.y * s.y), Math.Abs(m_Size.z * s.z)) * 0.5f;
            return Shape.Box(transform.position, half);
        }
    }

    public class CapsuleCollider : Collider
    {
        [SerializeField] Vector3 m_Center;
        [SerializeField] float m_Radius = 0.5f;
        [SerializeField] float m_Height = 2f;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public float radius { get => m_Radius; set => m_Radius = value; }
        public float height { get => m_Height; set => m_Height = value; }

        internal override Shape GetShape() => CapsuleShape(m_Center, m_Radius, m_Height);
    }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Below = 4 }

    public class ControllerColliderHit
    {
        internal ControllerColliderHit() { }
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
    }

    /// <summary>A vertical capsule moved by scripts; the ground is the plane y = 0 (its transform stays at y &gt;= 0).</summary>
    public class CharacterController : Collider
    {
        [SerializeField] Vector3 m_Center;
        [SerializeField] float m_Radius = 0.5f;
        [SerializeField] float m_Height = 2f;
        bool m_Grounded;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public bool isGrounded => m_Grounded;

        internal override Shape GetShape() => CapsuleShape(m_Center, m_Radius, m_Height);

        public CollisionFlags Move(Vector3 motion)
        {
            GameObject go = gameObject;
            if (!enabled || go.m_IsPrefab || !go.activeInHierarchy) return CollisionFlags.None;
            CollisionFlags flags = CollisionFlags.None;
            // The stub moves the controller straight to the target. Only the ground plane at y = 0
            // stops it, and other colliders are passed through. Unity's Move sweeps the capsule
            // and stops or slides it against colliders in the way.
            Vector3 p = transform.position + motion;
            if (p.y <= 0f)
            {
                p.y = 0f;
                flags |= CollisionFlags.Below;
            }
            transform.position = p;
            m_Grounded = (flags & CollisionFlags.Below) != 0;

            Shape me = GetShape();
            Vector3 dir = motion.normalized;
            foreach (Collider other in PhysicsWorld.Colliders(-1))
            {
                if (ReferenceEquals(other, this) || other.isTrigger || PhysicsWorld.Related(this, other)) continue;
                // In this stub only non-trigger colliders with an attached Rigidbody raise
                // OnControllerColliderHit, and only when they overlap after the move. Unity raises
                // it for any collider the controller touches while moving.
                if (other.attachedRigidbody is null || !Shape.Overlap(me, other.GetShape())) continue;
                flags |= CollisionFlags.Sides;
                var hit = new ControllerColliderHit { collider = other, moveDirection = dir };
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed) Messages.Call(mb, "OnControllerColliderHit", hit);
            }
            return flags;
        }
    }

    /// <summary>Kept trivial: a non-kinematic body moves by its velocity, which dies away; gravity pulls it to y = 0.</summary>
    public class Rigidbody : Component
    {
        [SerializeField] bool m_IsKinematic;
        [SerializeField] bool m_UseGravity = true;
        Vector3 m_Velocity;

        public bool isKinematic { get => m_IsKinematic; set => m_IsKinematic = value; }
        public bool useGravity { get => m_UseGravity; set => m_UseGravity = value; }
        public Vector3 velocity { get => m_Velocity; set => m_Velocity = value; }

        internal void Step(float dt)
        {
            if (m_IsKinematic || dt <= 0f) return;
            Transform t = transform;
            Vector3 p = t.position;
            if (m_UseGravity && p.y > 0f) m_Velocity.y -= 9.81f * dt;
            if (m_Velocity.sqrMagnitude < 1e-8f) return;
            p += m_Velocity * dt;
            if (p.y < 0f && m_UseGravity) { p.y = 0f; m_Velocity.y = 0f; }
            t.position = p;
            // The stub strips 4 per second of the horizontal velocity and stops the fall at y = 0.
            // Unity's default drag is zero, so a body keeps its horizontal speed, and only a
            // collider ends a fall. Worked example: at dt = 0.02, keep = 1 - 0.08 = 0.92, so x and
            // z shrink by 8% each step.
            float keep = Math.Max(0f, 1f - 4f * dt);
            m_Velocity = new Vector3(m_Velocity.x * keep, m_Velocity.y, m_Velocity.z * keep);
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider is null ? null : collider.transform;
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            Shape probe = Shape.Segment(position, 0f, radius);
            var hits = new List<Collider>();
            foreach (Collider c in PhysicsWorld.Colliders(layerMask))
                if (Shape.Overlap(probe, c.GetShape())) hits.Add(c);
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = float.PositiveInfinity;
            foreach (Collider c in PhysicsWorld.Colliders(layerMask))
            {
                float t = c.GetShape().Raycast(ray);
                if (t < 0f || t > maxDistance || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { point = ray.GetPoint(t), collider = c };
            }
            return !(hitInfo.collider is null);
        }
    }

    internal static class PhysicsWorld
    {
        static readonly Dictionary<(int, int), (Collider a, Collider b)> s_Touching = new Dictionary<(int, int), (Collider, Collider)>();

        static bool Live(Collider c)
        {
            GameObject go = c.m_GameObject;
            return !c.m_Destroyed && c.enabled && !(go is null) && !go.m_Destroyed && !go.m_IsPrefab && go.activeInHierarchy;
        }

        /// <summary>Enabled colliders of active scene objects whose layer is in the mask.</summary>
        internal static List<Collider> Colliders(int layerMask)
        {
            var list = new List<Collider>();
            foreach (GameObject go in World.s_Scene)
            {
                if (go.m_Destroyed || ((1 << go.layer) & layerMask) == 0 || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                    if (c is Collider col && col.enabled && !col.m_Destroyed) list.Add(col);
            }
            return list;
        }

        // Colliders of one body: the same object, one inside the other's hierarchy, or the same Rigidbody.
        internal static bool Related(Collider a, Collider b)
        {
            Transform ta = a.transform, tb = b.transform;
            for (Transform t = ta; !(t is null); t = t.m_Parent) if (ReferenceEquals(t, tb)) return true;
            for (Transform t = tb; !(t is null); t = t.m_Parent) if (ReferenceEquals(t, ta)) return true;
            Rigidbody ra = a.attachedRigidbody;
            return !(ra is null) && ReferenceEquals(ra, b.attachedRigidbody);
        }

        internal static void Step(float dt)
        {
            foreach (GameObject go in World.s_Scene.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components.ToArray())
                    if (c is Rigidbody rb && !rb.m_Destroyed) rb.Step(dt);
            }
            Triggers();
        }

        static void Triggers()
        {
            List<Collider> cols = Colliders(-1);
            var shapes = new Shape[cols.Count];
            for (int i = 0; i < cols.Count; i++) shapes[i] = cols[i].GetShape();
            var now = new HashSet<(int, int)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // In this stub a pair raises trigger messages even when neither collider has a
                    // Rigidbody. Unity sends trigger messages only when at least one of the pair
                    // has a Rigidbody or is a CharacterController.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (!Shape.Overlap(shapes[i], shapes[j]) || Related(a, b)) continue;
                    var key = a.m_InstanceID < b.m_InstanceID ? (a.m_InstanceID, b.m_InstanceID) : (b.m_InstanceID, a.m_InstanceID);
                    now.Add(key);
                    if (!s_Touching.ContainsKey(key))
                    {
                        s_Touching[key] = (a, b);
                        entered.Add((a, b));
                    }
                }
            var exited = new List<(Collider, Collider)>();
            foreach (var kv in s_Touching)
                if (!now.Contains(kv.Key)) exited.Add(kv.Value);
            foreach (var (a, b) in exited)
            {
                var key = a.m_InstanceID < b.m_InstanceID ? (a.m_InstanceID, b.m_InstanceID) : (b.m_InstanceID, a.m_InstanceID);
                s_Touching.Remove(key);
                Send(a, b, "OnTriggerExit");
                Send(b, a, "OnTriggerExit");
            }
            foreach (var (a, b) in entered)
            {
                if (!Live(a) || !Live(b)) continue;
                Send(a, b, "OnTriggerEnter");
                if (Live(a) && Live(b)) Send(b, a, "OnTriggerEnter");
            }
        }

        // To every script of the collider's object (and of its Rigidbody's object), disabled ones included.
        static void Send(Collider self, Collider other, string message)
        {
            GameObject go = self.m_GameObject;
            if (self.m_Destroyed || go is null || go.m_Destroyed || !go.activeInHierarchy) return;
            SendTo(go, other, message);
            Rigidbody rb = self.attachedRigidbody;
            if (!(rb is null) && !ReferenceEquals(rb.m_GameObject, go)) SendTo(rb.m_GameObject, other, message);
        }

        static void SendTo(GameObject go, Collider other, string message)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed) Messages.Call(mb, message, other);
        }

        internal static void Reset() => s_Touching.Clear();
    }

    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default"; s_Names[1] = "TransparentFX"; s_Names[2] = "Ignore Raycast"; s_Names[4] = "Water";
            s_Names[5] = "UI"; s_Names[8] = "Player"; s_Names[9] = "Tower"; s_Names[10] = "Loot"; s_Names[11] = "TowerBase";
            s_Names[12] = "Enemy"; s_Names[13] = "GUI"; s_Names[14] = "Potion"; s_Names[16] = "Ground";
        }

        public static int NameToLayer(string layerName) => Array.IndexOf(s_Names, layerName);
    }

    /// <summary>Walks straight toward its destination on the ground plane (keeping its height) and stops within stoppingDistance.</summary>
    public class NavMeshAgent : Behaviour
    {
        [SerializeField] float m_Speed = 3.5f;
        [SerializeField] float m_StoppingDistance;
        Vector3 m_Destination;
        bool m_HasDestination, m_Stopped;

        public float speed { get => m_Speed; set => m_Speed = value; }
        public float stoppingDistance { get => m_StoppingDistance; set => m_StoppingDistance = value; }

        public Vector3 destination
        {
            get => m_HasDestination ? m_Destination : transform.position;
            set { m_Destination = value; m_HasDestination = true; }
        }

        public float remainingDistance
        {
            get
            {
                if (!m_HasDestination) return 0f;
                Vector3 d = m_Destination - transform.position;
                d.y = 0f;
                return d.magnitude;
            }
        }

        public void Stop() { m_Stopped = true; }
        public void Resume() { m_Stopped = false; }

        internal override void EngineTick(float dt)
        {
            if (!m_HasDestination || m_Stopped || dt <= 0f) return;
            Transform t = transform;
            Vector3 d = m_Destination - t.position;
            d.y = 0f;
            float dist = d.magnitude;
            if (dist <= m_StoppingDistance || dist < 1e-4f) return;
            Vector3 dir = d / dist;
            // The stub moves at full speed from the first tick, with no acceleration. Unity's
            // agent speeds up and slows down according to its acceleration setting.
            t.position += dir * Math.Min(m_Speed * dt, dist);
            // The stub turns the agent to face its heading in a single step. Unity's agent turns
            // gradually, limited by its angularSpeed.
            t.rotation = Quaternion.LookRotation(dir);
        }
    }
}
