// Stand-in for UnityEngine.UI.Image (the Unity engine can't run here).
using System;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float fill = 1;

        public Color color = new Color(1, 1, 1, 1);

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }
}
