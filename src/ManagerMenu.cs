using UnityEngine;

/// <summary>
/// Menu actions: the first scene loads through the loader, so the screen blackens first.
/// </summary>
public class ManagerMenu : MonoBehaviour
{
    public LoaderScene loaderScene;
    public string nameFirstScene;

    public void LoadFirstScene()
    {
        loaderScene.LoadScene(nameFirstScene);
    }
    public void ApplicationQuit()
    {
        Application.Quit();
    }
}
