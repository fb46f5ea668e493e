/*
 * Plays a clip loaded by name from Resources through its audio source, reachable through the
 * instance set in Awake.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public AudioSource audioSource;

    private void Awake()
    {
        instance = this;
    }

    public void PlayingSound(string soundName)
    {
        audioSource.PlayOneShot(Resources.Load<AudioClip>(soundName));
    }
}
