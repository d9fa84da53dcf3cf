/*
 * With the right item, enables the linked pickup component and removes this one; otherwise shows
 * the hint.
 */
using UnityEngine;

public class ElementUseKnife : ElementUseItem
{
    public ElementPickUp pickup;
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            pickup.enabled = true;
            Destroy(this);
        }
        else
        {
            ShowInformationText();
        }
    }
}
