/*
 * Quits through the menu manager whether or not success is reported.
 */
using UnityEngine;

public class ElementMenuExit : ElementMenu
{
    protected override void UseItem(bool success)
    {
        manager.ApplicationQuit();
        print("exit");
    }

}
