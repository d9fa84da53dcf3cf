/*
 * Menu entry that, on a successful push, shows the assigned language canvas.
 */
using UnityEngine;

public class ElemenetMenuLanguage : ElementMenu
{
    public Canvas _canvas;
    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            _canvas.gameObject.SetActive(true);
        }
    }
}
