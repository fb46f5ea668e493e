// Stand-in for UnityEngine.Animator (the Unity engine can't run here). It keeps the parameters and
// IK goals and counts seconds in the current state (a 1 s clip). The clips can't be played, so
// while "walk" or "run" is on the object moves forward at "speed" as their root motion would, and
// the events that the host gives for a trigger are sent as the clips' animation events would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public Dictionary<string, (string method, float value, float time)[]> events = new Dictionary<string, (string, float, float)[]>();
        Dictionary<string, float> parameters;
        Vector3[] ikPositions = new Vector3[4];
        float[] ikWeights = new float[4];
        float stateTime;

        Dictionary<string, float> Parameters => parameters ??= new Dictionary<string, float>();

        public void SetFloat(string name, float value) => Parameters[name] = value;

        public void SetBool(string name, bool value) => Parameters[name] = value ? 1 : 0;

        public void SetTrigger(string name)
        {
            stateTime = 0;
            if (events.TryGetValue(name, out var clipEvents))
            {
                foreach (var clipEvent in clipEvents)
                {
                    Engine.Schedule(this, Send(clipEvent.method, clipEvent.value), clipEvent.time);
                }
            }
        }

        IEnumerator Send(string method, float value)
        {
            if (enabled)
            {
                gameObject.SendMessage(method, value);
            }
            yield break;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { normalizedTime = stateTime };

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) => ikPositions[(int)goal] = goalPosition;

        public void SetIKPositionWeight(AvatarIKGoal goal, float value) => ikWeights[(int)goal] = value;

        public Vector3 GetIKPosition(AvatarIKGoal goal) => ikPositions[(int)goal];

        public float GetIKPositionWeight(AvatarIKGoal goal) => ikWeights[(int)goal];

        internal void Tick()
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                return;
            }
            stateTime += Time.deltaTime;
            if (Parameters.GetValueOrDefault("walk") > 0 || Parameters.GetValueOrDefault("run") > 0)
            {
                transform.position = transform.position + transform.forward * Parameters["speed"] * Time.deltaTime;
            }
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
            {
                Engine.Call(behaviour, "OnAnimatorIK");
            }
        }
    }
}
