/*
 * With the right item, shows the mask and reports it to NumberMask, which counts toward opening
 * the safe.
 */
using UnityEngine;

public class ElementUseMask : ElementUseItem
{
    public NumberMask numberMask;
    public GameObject mask;
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            mask.SetActive(true);
            numberMask.InsertMask();
        }
        else
        {
            ShowInformationText();
        }
    }

}
