/*
 * Shows the credits canvas when the push reports success.
 */
using UnityEngine;

public class ElementMenuCredits : ElementMenu
{
    public Canvas canvasCredits;
    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            canvasCredits.gameObject.SetActive(true);
        }
    }
}
