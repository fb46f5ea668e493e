using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades its full-screen Image from the colour to clear (fadeIn) or back over the length, then
/// removes the fade object.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
    public void FadeAndLoadLevel(Color color, float length, bool fadeIn)
    {
        StartCoroutine(Fade(color, length, fadeIn));
    }

    IEnumerator Fade(Color color, float length, bool fadeIn)
    {
        Image image = GetComponent<Image>();
        for (float time = 0; time < length; time += Time.deltaTime)
        {
            color.a = fadeIn ? 1 - time / length : time / length;
            image.color = color;
            yield return null;
        }
        Destroy(gameObject);
    }
}
