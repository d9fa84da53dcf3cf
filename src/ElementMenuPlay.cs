/*
 * Loads the first scene through the manager, ignoring the success flag.
 */
using UnityEngine;


public class ElementMenuPlay : ElementMenu
{
    protected override void UseItem(bool success)
    {
        manager.LoadFirstScene();
    }
}
