/*
 * Plays clips one-shot through the AudioSource that RequireComponent guarantees; self holds the
 * last instance awoken.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundCtrl : MonoBehaviour
{
    public static SoundCtrl self;

    void Awake()
    {
        self = this;
    }

    public void PlayAudio(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
