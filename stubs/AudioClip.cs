// Stand-in for UnityEngine.AudioClip (the Unity engine can't run here): a named sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
