// Stand-in for the Unity engine's player loop (the Unity engine can't run here). Not Unity API:
// only what the host needs, to register a scene builder, keep a built object out of the scene as
// a prefab, pass on a key and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1 / 30f;

        class Job
        {
            public Object owner;
            public IEnumerator routine;
            public float due;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Job> jobs = new List<Job>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static string activeScene, pendingScene;
        internal static bool building;
        static int frame;
        static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static void AddScene(string sceneName, Action build) => scenes[sceneName] = build;

        public static void Prefab(GameObject prefab)
        {
            foreach (Transform t in prefab.transform.Tree())
            {
                objects.Remove(t.gameObject);
            }
        }

        public static void PressKey(KeyCode key) => keys.Add(key);

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += FrameTime)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frame++;
            keysDown = keys;
            keys = new HashSet<KeyCode>();
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && Live(b)))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(Live))
            {
                Call(behaviour, "Update");
            }
            foreach (Job job in jobs.ToList())
            {
                if (!job.owner)
                {
                    jobs.Remove(job);
                }
                else if (frame > job.frame && Time.time >= job.due && jobs.Remove(job))
                {
                    Step(job.owner, job.routine);
                }
            }
            foreach (Animator animator in objects.SelectMany(o => o.components).OfType<Animator>().ToList())
            {
                animator.Tick();
            }
            if (pendingScene != null)
            {
                Load();
            }
        }

        static bool Live(Behaviour behaviour) => behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void Load()
        {
            foreach (GameObject obj in objects.ToList())
            {
                Object.Destroy(obj);
            }
            jobs.Clear();
            activeScene = pendingScene;
            pendingScene = null;
            building = true;
            scenes[activeScene]();
            building = false;
            foreach (GameObject obj in objects.Where(o => o.transform.parent == null).ToList())
            {
                obj.Wake();
            }
        }

        // Runs the routine to its next yield: null waits a frame, WaitForSeconds scaled time.
        internal static void Step(Object owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Schedule(owner, routine, routine.Current is WaitForSeconds w ? w.seconds : 0, frame);
            }
        }

        // The routine goes on once the delay has passed in scaled time, in a frame after afterFrame.
        internal static void Schedule(Object owner, IEnumerator routine, float delay, int afterFrame = -1) =>
            jobs.Add(new Job { owner = owner, routine = routine, due = Time.time + delay, frame = afterFrame });

        // Calls a message by name, public or private, as Unity does: a value is dropped for a method
        // that takes none, and an exception is logged.
        internal static bool Call(Behaviour target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method, args.Length), out MethodInfo info))
            {
                info = methods[(type, method, args.Length)] = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == method && m.GetParameters().Length <= args.Length)
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            }
            try
            {
                info?.Invoke(target, args.Take(info.GetParameters().Length).ToArray());
            }
            catch (Exception e)
            {
                Debug.Log(e.InnerException ?? e);
            }
            return info != null;
        }
    }
}
