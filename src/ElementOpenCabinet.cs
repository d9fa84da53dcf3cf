/*
 * With the right item, fires Open, disables this BoxCollider so it can't be gazed again, enables
 * colliderElement and plays the sound; otherwise shows the hint.
 */
using UnityEngine;

public class ElementOpenCabinet : ElementUseItem
{
    public Animator anim;
    public Collider colliderElement;
    public GvrAudioSource audioSource;
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            anim.SetTrigger("Open");
            GetComponent<BoxCollider>().enabled = false;
            colliderElement.enabled = true;

            audioSource.Play();
        }
        else
        {
            ShowInformationText();
        }
    }
}
