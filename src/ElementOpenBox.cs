/*
 * With the right item, hides the lid, removes this EventTrigger so the box stops reacting to gaze,
 * and plays the sound; otherwise shows the hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElementOpenBox : ElementUseItem
{
    public GameObject lid_box;
    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            lid_box.SetActive(false);
            Destroy(GetComponent<EventTrigger>());
            GetComponent<GvrAudioSource>().Play();
        }
        else
        {
            ShowInformationText();
        }

    }
   
}
