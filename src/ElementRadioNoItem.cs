/*
 * Radio that must be switched on by ActiveRadio first. Before that, gazing shows the keyText hint;
 * afterwards it disables its collider, opens the wooden door and stops its sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElementRadioNoItem : ElementUseNoItem
{
    public Text informationText;
    public bool isRadioOn;
    public string keyText;
    public GvrAudioSource source;
    public BoxCollider boxCollider;
    public OpenDoorWood openDoor;

    protected override void UseItem(bool success)
    {
        // The success flag is not checked; only isRadioOn decides the branch.
        if (isRadioOn == false)
        {
            informationText.GetComponent<LocalizedTextOnEnable>().key = keyText;
            informationText.GetComponent<LocalizedTextOnEnable>().ResetKey();
            informationText.gameObject.SetActive(true);
        }
        else
        {
            boxCollider.enabled = false;
            openDoor.OpenDoor();
            source.Stop();
        }
        
    }
    public void ActiveRadio()
    {
        isRadioOn = true;
        source.Play();
    }
}
