/*
 * With the right item, switches sourceItem to the gun clip and plays it, stops source, fires the
 * Dead trigger and destroys colBox; otherwise shows the hint.
 */
using UnityEngine;

public class ElementUseGun : ElementUseItem
{
    public Animator anim;
    public Collider colBox;
    public GvrAudioSource source;
    public GvrAudioSource sourceItem;
    public AudioClip audioClipGun;

    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            sourceItem.clip = audioClipGun;
            sourceItem.Play();
            source.Stop();
            anim.SetTrigger("Dead");
            Destroy(colBox);
        }
        else
        {
            ShowInformationText();
        }
    }
}
