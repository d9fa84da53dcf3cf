/*
 * Loads nameScene on any gaze action, ignoring the success flag.
 */
using UnityEngine;

public class ElementOpenDoorNoItem : ElementUseNoItem
{
    public LoaderScene loadscene;
    public string nameScene;
    protected override void UseItem(bool success)
    {
        loadscene.LoadScene(nameScene);
    }
}
