/*
 * Blacks out the screen image and whitens the text, then after a two-second wait loads the named
 * scene asynchronously, yielding each frame until done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoaderScene : MonoBehaviour
{
    public Canvas canvasImage;
    public Text text;
    public void LoadScene(string name)
    {
        Debug.Log(name);
        canvasImage.GetComponent<Image>().color = Color.black;
        text.color = Color.white;
        StartCoroutine(LoadLevelAsync(name));
    }
    IEnumerator LoadLevelAsync(string name)
    {
        // The wait keeps the black screen and text visible before loading begins.
        yield return new WaitForSeconds(2);
        AsyncOperation async = SceneManager.LoadSceneAsync(name);
        while (async.isDone == false)
        {
            yield return null;
        }
    }
}
