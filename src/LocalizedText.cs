/*
 * Fills this object's Text once at Start with the value for key.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizedText : MonoBehaviour
{

    public string key;
    void Start()
    {
        Text data = GetComponent<Text>();
        data.text = LocalizationManager.Instance.GetLocalizedValue(key);

    }
}
