using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hint text that fades out over fadeTime once shown, then hides itself with its alpha back at 1.
/// </summary>
public class InformationText : MonoBehaviour
{
    public float fadeTime = 3.0f;

    Text text;
    float timeShown;

    void Update()
    {
        timeShown += Time.deltaTime;
        SetAlpha(1 - timeShown / fadeTime);
        if (timeShown >= fadeTime)
        {
            ResetFade();
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Works on a hidden object that has never run, since it finds its Text itself.
    /// </summary>
    public void ResetFade()
    {
        timeShown = 0;
        SetAlpha(1);
    }
    void SetAlpha(float alpha)
    {
        if (text == null)
        {
            text = GetComponent<Text>();
        }
        Color color = text.color;
        color.a = alpha;
        text.color = color;
    }
}
