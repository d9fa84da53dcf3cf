/*
 * Shows localized text in menu and scene: refreshes on enable, on Start, on ResetKey and on each
 * language reload, subscribing to OnForceLoadKey only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizedTextOnEnable : MonoBehaviour
{
    /// <summary>
    /// CON ESTE SCRIP MUESTRO MENSAJES TANTO EN MENU COMO EN LA ESCENA
    /// </summary>
    public string key;
    void OnEnable()
    {
        LocalizationManager.OnForceLoadKey += ResetKey;
        // Skipped until the manager is ready; Start fills the text without that check.
        if(LocalizationManager.Instance.GetIsReady())
        {
            Text data = GetComponent<Text>();
            data.text = LocalizationManager.Instance.GetLocalizedValue(key);

        }
    }
    void OnDisable()
    {
        // Unsubscribing keeps the static event from calling a disabled text.
        LocalizationManager.OnForceLoadKey -= ResetKey;
    }
    public void ResetKey()
    {
        if(LocalizationManager.Instance.GetIsReady())
        {
            Text data = GetComponent<Text>();
            data.text = LocalizationManager.Instance.GetLocalizedValue(key);

        }
    }
    void Start()
    {
        Text data = GetComponent<Text>();
        data.text = LocalizationManager.Instance.GetLocalizedValue(key);
    }
}
