// Stand-in for UnityEngine.Component (the Unity engine can't run here).
namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>
        /// A settable field here; Unity's is read-only.
        /// </summary>
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }
}
