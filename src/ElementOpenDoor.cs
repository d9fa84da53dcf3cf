/*
 * With the right item, loads nameScene through LoaderScene, which blacks out the screen first;
 * otherwise shows the hint text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class ElementOpenDoor : ElementUseItem
{
    public LoaderScene loadscene;
    public string nameScene;
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            loadscene.LoadScene(nameScene);
        }
        else
        {
            ShowInformationText();
        }
    }

}
