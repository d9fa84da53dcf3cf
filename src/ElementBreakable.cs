/*
 * With the right item, shows the broken crate and hides this object; otherwise shows the hint
 * text.
 */
using UnityEngine;

public class ElementBreakable : ElementUseItem
{
    public Transform crateBreakable;
    
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            crateBreakable.gameObject.SetActive(true);
            gameObject.SetActive(false);
        }
        else
        {
            ShowInformationText();
        }
        
    }
    
}
