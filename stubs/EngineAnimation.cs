// Stand-in for the Unity engine: legacy Animation (named clips with a length; play state and time only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only these three exist here; Unity's WrapMode also has PingPong and ClampForever, plus
    /// Clamp, which equals Once.
    /// </summary>
    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    [Serializable]
    internal class EngineClip
    {
        public string name;
        public float length;
    }

    public sealed class AnimationState
    {
        internal AnimationState(float length, WrapMode wrapMode)
        {
            this.length = length;
            this.wrapMode = wrapMode;
        }

        public float length { get; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public float time { get; set; }
        public bool enabled { get; set; }
    }

    public class Animation : Behaviour
    {
        [SerializeField] List<EngineClip> m_Clips = new List<EngineClip>();
        [SerializeField] WrapMode m_WrapMode = WrapMode.Default;
        Dictionary<string, AnimationState> m_States;

        Dictionary<string, AnimationState> States
        {
            get
            {
                if (m_States == null)
                {
                    m_States = new Dictionary<string, AnimationState>();
                    foreach (EngineClip c in m_Clips) m_States[c.name] = new AnimationState(c.length, m_WrapMode);
                }
                return m_States;
            }
        }

        /// <summary>Stand-in only: the host gives the object a clip of that name and length (seconds at speed 1).</summary>
        public void AddClip(string name, float length)
        {
            m_Clips.RemoveAll(c => c.name == name);
            m_Clips.Add(new EngineClip { name = name, length = length });
            States[name] = new AnimationState(length, m_WrapMode);
        }

        /// <summary>The default for the clips; setting it sets every clip's wrap mode.</summary>
        public WrapMode wrapMode
        {
            get => m_WrapMode;
            set
            {
                m_WrapMode = value;
                foreach (AnimationState s in States.Values) s.wrapMode = value;
            }
        }

        public AnimationState this[string name] => States.TryGetValue(name, out AnimationState s) ? s : null;

        public bool IsPlaying(string name) => this[name]?.enabled ?? false;

        /// <summary>Plays the clip (without rewinding it if it is already playing) and stops the others of its layer.</summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState o in States.Values)
                if (!ReferenceEquals(o, s) && o.layer == s.layer) Rewind(o);
            s.enabled = true;
            return true;
        }

        /// <summary>
        /// fadeLength is ignored and the switch is instant; Unity fades this clip in, and the
        /// others of its layer out, over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);

        public void Stop()
        {
            foreach (AnimationState s in States.Values) Rewind(s);
        }

        static void Rewind(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
        }

        internal override void EngineTick(float dt)
        {
            foreach (AnimationState s in States.Values)
            {
                if (!s.enabled) continue;
                s.time += dt * s.speed;
                WrapMode w = s.wrapMode == WrapMode.Default ? WrapMode.Once : s.wrapMode;
                if (w == WrapMode.Once && (s.time >= s.length || s.time < 0f)) Rewind(s);
                else if (w == WrapMode.Loop && s.length > 0f && s.time >= s.length) s.time %= s.length;
            }
        }
    }
}
