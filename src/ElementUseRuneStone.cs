/*
 * Each accepted rune stone shows the next rune; after the second one the collider is disabled and
 * the radio switched on.
 */
using UnityEngine;

public class ElementUseRuneStone : ElementUseItem
{
    public BoxCollider myCollider;
    int count;
    public Transform[] runes;
    public ElementRadioNoItem radio;

    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            // count indexes runes, so runes needs at least two entries.
            runes[count].gameObject.SetActive(true);
            count++;
            if (count == 2)
            {
                myCollider.enabled = false;
                radio.ActiveRadio();

            }

        }
        else
        {
            ShowInformationText();
        }
        
    }
}
