// Stand-in for the Unity engine: the host's handle on the world (frame stepping, scene loading, prefabs).
// Not Unity API: used by play/ and the tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Length of one frame in unscaled seconds.</summary>
        public static float FrameTime { get; } = 0.02f;

        /// <summary>Builds the named scene's objects; called by Application.LoadLevel and LoadScene.</summary>
        public static Action<string> SceneBuilder { get; set; }

        /// <summary>One frame: Start, FixedUpdate, physics, Update, invokes and coroutines, NavMeshAgent and
        /// Animation, LateUpdate, OnGUI, then the destruction due and a pending LoadLevel.</summary>
        public static void Step()
        {
            float dt = FrameTime * World.s_TimeScale;
            World.s_RealTime += FrameTime;
            World.s_DeltaTime = dt;
            World.s_Time += dt;
            World.s_FrameCount++;

            World.RunStarts();
            World.RunPhase("FixedUpdate");
            PhysicsWorld.Step(dt);
            World.RunPhase("Update");
            World.RunInvokes();
            World.RunCoroutines();
            World.TickEngineComponents(dt);
            World.RunPhase("LateUpdate");
            World.RunPhase("OnGUI");
            World.s_GuiPress = null;
            World.FlushDestroys();
            if (World.s_PendingLoad != null)
            {
                string name = World.s_PendingLoad;
                World.s_PendingLoad = null;
                World.LoadNow(name);
            }
        }

        /// <summary>Steps frames for that many unscaled seconds.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>Loads the scene at once (Application.LoadLevel waits for the end of the frame).</summary>
        public static void LoadScene(string name)
        {
            World.s_PendingLoad = null;
            World.LoadNow(name);
        }

        /// <summary>An empty world: every object gone (no script is told), no invokes, coroutines or pending work,
        /// time and frame count 0, timeScale 1, no level name, no touches.</summary>
        public static void Reset()
        {
            World.Reset();
            Application.s_LoadedLevelName = "";
            Input.touchCount = 0;
            Input.mousePosition = Vector3.zero;
            Resources.Clear();
        }

        /// <summary>The GUI.Button with this text (or texture name) answers true in the next OnGUI pass.</summary>
        public static void PressGui(string text) => World.s_GuiPress = text;

        /// <summary>Live scene objects (roots and children), prefabs excluded.</summary>
        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                var list = new List<GameObject>();
                foreach (GameObject go in World.s_Scene)
                    if (!go.m_Destroyed) list.Add(go);
                return list;
            }
        }

        /// <summary>Takes go and its children out of the scene (detached from any parent): no messages, no
        /// FindObjectOfType, no physics; it stays valid to Instantiate. Call it right after creating the root,
        /// before adding components, so that no Awake runs on the prefab; children parented to it later follow.</summary>
        public static void MakePrefab(GameObject go)
        {
            if (go is null) return;
            if (!(go.m_Transform.m_Parent is null))
            {
                go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                go.m_Transform.m_Parent = null;
            }
            World.SetPrefabState(go, true);
        }
    }
}
