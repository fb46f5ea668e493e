// Stand-in for UnityEngine.MonoBehaviour (the Unity engine can't run here): messages called by
// name, coroutines and Invoke run by Engine's frame loop.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake");
            }
            if (enabled)
            {
                Engine.Call(this, "OnEnable");
            }
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, Call(), time);

            IEnumerator Call()
            {
                Engine.Call(this, methodName);
                yield break;
            }
        }
    }
}
