/*
 * On start, waits secondWaitLoadScene seconds, then has the assigned loader load nameScene.
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour {

    public LoaderScene _loaderScene;

	public string nameScene;

	public float secondWaitLoadScene = 2.0f;

	void Start () {
        StartCoroutine(LoadScene());
	}
	
	private IEnumerator LoadScene () {
		// Uses scaled game time, so a zero timescale delays loading indefinitely.
		yield return new WaitForSeconds(secondWaitLoadScene);
        _loaderScene.LoadScene(nameScene);
    }
}
