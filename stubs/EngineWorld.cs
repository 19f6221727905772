// Stand-in for the Unity engine: the one static world (scene lists, script messages, invokes, coroutines,
// destruction, activation). Internal; the host drives it through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class World
    {
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();
        internal static readonly List<GameObject> s_Prefabs = new List<GameObject>();

        internal static double s_Time, s_RealTime;
        internal static float s_DeltaTime, s_TimeScale = 1f;
        internal static int s_FrameCount;

        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<(Object obj, double due)> s_TimedDestroy = new List<(Object, double)>();
        internal static string s_PendingLoad;
        internal static string s_GuiPress;

        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
            public long seq;
        }

        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static long s_InvokeSeq;
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

        // ---------------- activation ----------------

        internal static List<(GameObject go, bool active, bool prefab)> CaptureActivity(GameObject root)
        {
            var list = new List<(GameObject, bool, bool)>();
            void Walk(Transform t)
            {
                list.Add((t.m_GameObject, t.m_GameObject.activeInHierarchy, t.m_GameObject.m_IsPrefab));
                foreach (Transform c in t.m_Children) Walk(c);
            }
            Walk(root.m_Transform);
            return list;
        }

        internal static void ApplyActivity(List<(GameObject go, bool active, bool prefab)> before)
        {
            foreach (var (go, was, wasPrefab) in before)
            {
                if (go.m_Destroyed || go.m_IsPrefab || wasPrefab) continue;
                bool now = go.activeInHierarchy;
                if (now == was) continue;
                if (now) Activate(go);
                else Deactivate(go);
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb) Activate(mb);
        }

        // Awake once, then OnEnable when enabled (the object is active in the scene).
        internal static void Activate(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            if (mb.m_Destroyed || go.m_Destroyed || go.m_IsPrefab || !go.activeInHierarchy) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (mb.m_Destroyed || go.m_Destroyed || !go.activeInHierarchy) return;
            if (mb.enabled && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    if (mb.m_OnEnableCalled)
                    {
                        mb.m_OnEnableCalled = false;
                        Messages.Call(mb, "OnDisable");
                    }
                    StopCoroutines(mb);
                }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.enabled) Activate(mb);
            else if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        static void Walk(GameObject root, List<GameObject> into)
        {
            into.Add(root);
            foreach (Transform c in root.m_Transform.m_Children) Walk(c.m_GameObject, into);
        }

        internal static List<GameObject> Subtree(GameObject root)
        {
            var list = new List<GameObject>();
            Walk(root, list);
            return list;
        }

        internal static void SetPrefabState(GameObject root, bool prefab)
        {
            var all = Subtree(root);
            foreach (GameObject go in all)
            {
                if (go.m_IsPrefab == prefab) continue;
                go.m_IsPrefab = prefab;
                if (prefab) { s_Scene.Remove(go); s_Prefabs.Add(go); }
                else { s_Prefabs.Remove(go); s_Scene.Add(go); }
            }
            if (!prefab)
                foreach (GameObject go in all)
                    if (go.activeInHierarchy) Activate(go);
        }

        // ---------------- destruction ----------------

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.m_Destroyed) return;
            if (t > 0f) s_TimedDestroy.Add((obj, s_Time + t));
            else if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
        }

        internal static void FlushDestroys()
        {
            for (int i = s_TimedDestroy.Count - 1; i >= 0; i--)
                if (s_TimedDestroy[i].due <= s_Time + 1e-7)
                {
                    s_PendingDestroy.Insert(0, s_TimedDestroy[i].obj);
                    s_TimedDestroy.RemoveAt(i);
                }
            while (s_PendingDestroy.Count > 0)
            {
                Object[] batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed) return;
            switch (obj)
            {
                case GameObject go: DestroyGameObject(go); break;
                case Transform _: Debug.LogError("Can't destroy Transform component of '" + obj.name + "'; destroy the GameObject instead."); break;
                case Component c: DestroyComponent(c); break;
                default: obj.m_Destroyed = true; break;
            }
        }

        static void DestroyGameObject(GameObject root)
        {
            var all = Subtree(root);
            foreach (GameObject go in all)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_OnEnableCalled)
                    {
                        mb.m_OnEnableCalled = false;
                        Messages.Call(mb, "OnDisable");
                    }
            foreach (GameObject go in all)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed)
                        Messages.Call(mb, "OnDestroy");
            if (root.m_Destroyed) return;
            Transform rt = root.m_Transform;
            rt.m_Parent?.m_Children.Remove(rt);
            foreach (GameObject go in all)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
                if (go.m_IsPrefab) s_Prefabs.Remove(go);
                else s_Scene.Remove(go);
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.m_OnEnableCalled)
                {
                    mb.m_OnEnableCalled = false;
                    Messages.Call(mb, "OnDisable");
                }
                if (mb.m_Awoken && !mb.m_Destroyed) Messages.Call(mb, "OnDestroy");
            }
            c.m_Destroyed = true;
            c.m_GameObject?.m_Components.Remove(c);
        }

        // ---------------- frame phases ----------------

        static bool Runnable(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            return !mb.m_Destroyed && mb.enabled && mb.m_Awoken && !go.m_Destroyed && !go.m_IsPrefab && go.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in s_Scene)
                foreach (Component c in go.m_Components)
                    if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        static void RunStart(MonoBehaviour mb)
        {
            mb.m_Started = true;
            object r = Messages.Call(mb, "Start");
            if (r is IEnumerator e && Runnable(mb)) StartCoroutine(mb, e);
        }

        internal static void RunStarts()
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.m_Started && Runnable(mb)) RunStart(mb);
        }

        internal static void RunPhase(string message)
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!Runnable(mb)) continue;
                if (!mb.m_Started)
                {
                    RunStart(mb);
                    if (!Runnable(mb)) continue;
                }
                Messages.Call(mb, message);
            }
        }

        internal static void TickEngineComponents(float dt)
        {
            foreach (GameObject go in s_Scene.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components.ToArray())
                    if (c is Behaviour b && !(c is MonoBehaviour) && b.enabled && !b.m_Destroyed) b.EngineTick(dt);
            }
        }

        // ---------------- invokes ----------------

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            if (target.m_Destroyed) return;
            s_Invokes.Add(new InvokeEntry { target = target, method = method, due = s_Time + time, rate = rate, seq = ++s_InvokeSeq });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method) =>
            s_Invokes.RemoveAll(e => ReferenceEquals(e.target, target) && (method == null || e.method == method));

        internal static void RunInvokes()
        {
            for (int guard = 0; guard < 100000; guard++)
            {
                s_Invokes.RemoveAll(e => e.target.m_Destroyed);
                InvokeEntry next = null;
                foreach (InvokeEntry e in s_Invokes)
                    if (e.due <= s_Time + 1e-7 && (next == null || e.due < next.due || (e.due == next.due && e.seq < next.seq)))
                        next = e;
                if (next == null) return;
                if (next.rate > 0f) next.due += next.rate;
                else if (next.rate == 0f) next.due = s_Time + 1e-6; // repeat rate 0: once a frame
                else s_Invokes.Remove(next);
                MethodInfo m = Messages.Find(next.target.GetType(), next.method, 0);
                if (m == null)
                    Debug.LogError("Trying to Invoke method: " + next.target.GetType().Name + "." + next.method + " couldn't be called.");
                else
                    Messages.Invoke(m, next.target, null);
            }
        }

        // ---------------- coroutines ----------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: the routine is null"); return null; }
            GameObject go = owner.m_GameObject;
            if (owner.m_Destroyed || go.m_Destroyed || go.m_IsPrefab || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + go.m_Name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner)) co.m_Done = true;
        }

        static void Advance(Coroutine co)
        {
            co.m_WaitFor = null;
            co.m_WaitUntil = double.NegativeInfinity;
            while (!co.m_Done)
            {
                if (co.m_Owner.m_Destroyed) { co.m_Done = true; return; }
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { ReportException(e); co.m_Done = true; return; }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) co.m_Done = true;
                    continue;
                }
                object y = top.Current;
                co.m_WaitFrame = s_FrameCount + 1;
                switch (y)
                {
                    case IEnumerator nested: co.m_Stack.Push(nested); continue;
                    case WaitForSeconds w: co.m_WaitUntil = s_Time + w.m_Seconds; return;
                    case Coroutine other: co.m_WaitFor = other; return;
                    default: return; // null or anything else: the next frame
                }
            }
        }

        internal static void RunCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                GameObject go = co.m_Owner.m_GameObject;
                if (co.m_Owner.m_Destroyed || go.m_Destroyed || !go.activeInHierarchy) { co.m_Done = true; continue; }
                if (s_FrameCount < co.m_WaitFrame || s_Time + 1e-7 < co.m_WaitUntil) continue;
                if (co.m_WaitFor != null && !co.m_WaitFor.m_Done) continue;
                Advance(co);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---------------- scene load / reset ----------------

        internal static void LoadNow(string name)
        {
            foreach (GameObject go in s_Scene.ToArray())
                if (!go.m_Destroyed && go.m_Transform.m_Parent is null && !go.m_DontDestroyOnLoad) DestroyNow(go);
            FlushDestroys();
            Application.s_LoadedLevelName = name;
            // The stub builds scenes through EngineHost.SceneBuilder rather than from scene assets
            // as Unity does. With no builder set, a load only clears the old scene and logs a
            // warning.
            if (EngineHost.SceneBuilder != null) EngineHost.SceneBuilder(name);
            else Debug.LogWarning("No scene builder for level " + name);
        }

        internal static void Reset()
        {
            foreach (GameObject go in s_Scene.ToArray()) MarkDestroyed(go);
            foreach (GameObject go in s_Prefabs.ToArray()) MarkDestroyed(go);
            s_Scene.Clear();
            s_Prefabs.Clear();
            s_PendingDestroy.Clear();
            s_TimedDestroy.Clear();
            s_Invokes.Clear();
            s_Coroutines.Clear();
            PhysicsWorld.Reset();
            s_PendingLoad = null;
            s_GuiPress = null;
            s_Time = s_RealTime = 0;
            s_DeltaTime = 0f;
            s_TimeScale = 1f;
            s_FrameCount = 0;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components) c.m_Destroyed = true;
        }

        // A script's exception is logged as one line and the frame goes on, as the engine does.
        internal static void ReportException(Exception e)
        {
            string where = "";
            if (e.TargetSite != null)
            {
                where = " (in " + e.TargetSite.DeclaringType?.Name + "." + e.TargetSite.Name;
                var frame = new System.Diagnostics.StackTrace(e, true).GetFrame(0);
                if (frame?.GetFileName() != null) where += ", " + System.IO.Path.GetFileName(frame.GetFileName()) + ":" + frame.GetFileLineNumber();
                where += ")";
            }
            Debug.LogError(e.GetType().Name + ": " + e.Message.Replace('\n', ' ').Replace("\r", "") + where);
        }
    }

    // Finds script methods by name, as the engine's message system does.
    internal static class Messages
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Found = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<(Type, string), MethodInfo[]> s_Named = new Dictionary<(Type, string), MethodInfo[]>();

        // The methods called `name` (at most one parameter) of the most derived class of t's hierarchy declaring any.
        static MethodInfo[] Named(Type t, string name)
        {
            if (s_Named.TryGetValue((t, name), out MethodInfo[] r)) return r;
            r = Array.Empty<MethodInfo>();
            for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(object); k = k.BaseType)
            {
                var found = new List<MethodInfo>();
                foreach (MethodInfo m in k.GetMethods(Declared))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) found.Add(m);
                if (found.Count > 0) { r = found.ToArray(); break; }
            }
            s_Named[(t, name)] = r;
            return r;
        }

        // The most derived declaration of `name` with exactly paramCount parameters.
        internal static MethodInfo Find(Type t, string name, int paramCount)
        {
            if (s_Found.TryGetValue((t, name, paramCount), out MethodInfo r)) return r;
            r = null;
            for (Type k = t; r == null && k != null && k != typeof(MonoBehaviour) && k != typeof(object); k = k.BaseType)
                foreach (MethodInfo m in k.GetMethods(Declared))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == paramCount) { r = m; break; }
            s_Found[(t, name, paramCount)] = r;
            return r;
        }

        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { World.ReportException(e); return null; }
        }

        internal static object Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Find(mb.GetType(), name, 0);
            return m == null ? null : Invoke(m, mb, null);
        }

        internal static void Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Find(mb.GetType(), name, 1);
            if (m == null) return;
            object r = Invoke(m, mb, new[] { arg });
            if (r is IEnumerator e && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) World.StartCoroutine(mb, e);
        }

        // SendMessage: a method with one parameter that takes the value, or with none.
        internal static void Send(MonoBehaviour mb, string name, object value)
        {
            MethodInfo zero = null, one = null;
            foreach (MethodInfo m in Named(mb.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) zero ??= m;
                else if (value == null || ps[0].ParameterType.IsInstanceOfType(value)
                         || (ps[0].ParameterType.IsPrimitive && value.GetType().IsPrimitive))
                    one ??= m;
            }
            MethodInfo pick = value != null ? one ?? zero : zero ?? one;
            if (pick == null) return;
            object r = Invoke(pick, mb, pick.GetParameters().Length == 0 ? null : new[] { value });
            if (r is IEnumerator e && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) World.StartCoroutine(mb, e);
        }
    }
}
