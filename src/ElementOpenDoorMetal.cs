/*
 * Door needing no item that stays locked until Open is called, which plays its sound and sets
 * isOpen. A successful gaze then loads nameScene; while locked it shows the keyText hint.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElementOpenDoorMetal : ElementUseNoItem
{
    public LoaderScene loaderScene;
    public bool isOpen;
    public Text informationText ;
    public string keyText;
    public GvrAudioSource source;

    public int nextScene;
    public string nameScene;
    public void Open()
    {
        source.Play();
        isOpen = true;
    }
    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            if (isOpen == true)
            {
                loaderScene.LoadScene(nameScene);
            }
            else
            {
                ShowInformationText();
            }
        }
        
    }
    /// <summary>
    /// Sets the localized key, refreshes the text, then shows it; no fade reset is done here.
    /// </summary>
    protected void ShowInformationText()
    {
        informationText.GetComponent<LocalizedTextOnEnable>().key = keyText;
        informationText.GetComponent<LocalizedTextOnEnable>().ResetKey();
        informationText.gameObject.SetActive(true);
    }
}
