using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the screen-covering image in, from clear to opaque over fadeTime seconds; fadedOUT is set
/// once the screen is covered.
/// </summary>
public class FadingScreenCtrl : MonoBehaviour
{
    public Image fadeImage;
    public float fadeTime = 1f;
    public bool fadedOUT;

    public void FadeINCaller()
    {
        StartCoroutine(FadeIN());
    }

    IEnumerator FadeIN()
    {
        Color c = fadeImage.color;
        for (float t = 0f; t < fadeTime; t += Time.deltaTime)
        {
            c.a = t / fadeTime;
            fadeImage.color = c;
            yield return null;
        }
        c.a = 1f;
        fadeImage.color = c;
        fadedOUT = true;
    }
}
