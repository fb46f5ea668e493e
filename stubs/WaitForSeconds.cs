// Stand-in for UnityEngine.WaitForSeconds (the Unity engine can't run here): a wait in scaled time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
