// Stand-in for the Unity engine: Transform (hierarchy and world/local position, rotation, scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        // ---- hierarchy ----

        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_Parent)) return;
            for (Transform t = parent; !(t is null); t = t.m_Parent)
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Cannot make " + name + " a child of itself or of one of its children");
                    return;
                }
            Vector3 wp = position, ws = LossyScale;
            Quaternion wr = rotation;
            var before = World.CaptureActivity(m_GameObject);
            m_Parent?.m_Children.Remove(this);
            m_Parent = parent;
            parent?.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = parent is null ? Vector3.one : parent.LossyScale;
                m_LocalScale = new Vector3(SafeDiv(ws.x, ps.x), SafeDiv(ws.y, ps.y), SafeDiv(ws.z, ps.z));
            }
            if (!(parent is null) && parent.m_GameObject.m_IsPrefab != m_GameObject.m_IsPrefab)
                World.SetPrefabState(m_GameObject, parent.m_GameObject.m_IsPrefab);
            World.ApplyActivity(before);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!(t.m_Parent is null)) t = t.m_Parent;
                return t;
            }
        }

        /// <summary>A direct child by name, or a path of names "a/b".</summary>
        public Transform Find(string name)
        {
            Transform cur = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in cur.m_Children)
                    if (c.m_GameObject.m_Name == part) { next = c; break; }
                if (next is null) return null;
                cur = next;
            }
            return cur;
        }

        public Transform FindChild(string name) => Find(name);

        /// <summary>
        /// The loop walks a copy of the child list taken when it starts, so children reparented
        /// inside a foreach are all still visited. In Unity the enumerator reads the live children
        /// by index, so detaching them during the loop skips some.
        /// </summary>
        public IEnumerator GetEnumerator() => m_Children.ToArray().GetEnumerator();

        // ---- local values ----

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        // ---- world values ----

        public Vector3 position
        {
            get => m_Parent is null ? m_LocalPosition : m_Parent.LocalToWorld(m_LocalPosition);
            set => m_LocalPosition = m_Parent is null ? value : m_Parent.WorldToLocal(value);
        }

        public Quaternion rotation
        {
            get => m_Parent is null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
            set => m_LocalRotation = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        // World scale, ignoring the skew that rotated non-uniform parents would give.
        internal Vector3 LossyScale => m_Parent is null ? m_LocalScale : Vector3.Scale(m_Parent.LossyScale, m_LocalScale);

        // A point of this transform's local space in world space.
        internal Vector3 LocalToWorld(Vector3 p)
        {
            Vector3 v = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return m_Parent is null ? v : m_Parent.LocalToWorld(v);
        }

        internal Vector3 WorldToLocal(Vector3 w)
        {
            Vector3 v = m_Parent is null ? w : m_Parent.WorldToLocal(w);
            v = Quaternion.Inverse(m_LocalRotation) * (v - m_LocalPosition);
            return new Vector3(SafeDiv(v.x, m_LocalScale.x), SafeDiv(v.y, m_LocalScale.y), SafeDiv(v.z, m_LocalScale.z));
        }

        static float SafeDiv(float a, float b) => b == 0f ? 0f : a / b;

        // ---- motion ----

        /// <summary>Moves along the given vector in this transform's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(Vector3 eulerAngles) => m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles);

        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude < 1E-12f) return;
            rotation = Quaternion.LookRotation(d, Vector3.up);
        }

        internal void CopyLocal(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }
    }
}
