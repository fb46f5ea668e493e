// Stand-in for UnityEngine.AudioSource (the Unity engine can't run here): the speaker's stand-in
// prints what it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => Debug.Log("Sound: " + clip?.name);

        public void PlayOneShot(AudioClip oneShot) => Debug.Log("Sound: " + oneShot?.name);
    }
}
