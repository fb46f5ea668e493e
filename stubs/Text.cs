// Stand-in for UnityEngine.UI.Text (the Unity engine can't run here).
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
