// Stand-in for the Unity engine: audio (clips and sources keep their state; nothing is heard).
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        readonly float m_Length;

        /// <summary>Stand-in only: a clip of that name lasting length seconds.</summary>
        public AudioClip(string name, float length)
        {
            m_Name = name ?? "";
            m_Length = length;
        }

        public float length => m_Length;
    }

    /// <summary>Playing lasts the clip's length in real (unscaled) time.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        bool m_Playing;
        double m_Until;

        public AudioClip clip { get => m_Clip; set => m_Clip = value; }

        public bool isPlaying => m_Playing && World.s_RealTime < m_Until;

        bool CanPlay => enabled && !gameObject.m_IsPrefab && gameObject.activeInHierarchy;

        public void Play()
        {
            if (!CanPlay || m_Clip is null) return;
            m_Playing = true;
            m_Until = World.s_RealTime + m_Clip.length;
        }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!CanPlay || clip is null) return;
            m_Until = Math.Max(isPlaying ? m_Until : 0, World.s_RealTime + clip.length);
            m_Playing = true;
        }
    }
}
