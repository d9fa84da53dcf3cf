/*
 * Fires the Open or Close trigger on the metal door and plays its sound.
 */
using UnityEngine;

public class OpenDoorMetal : MonoBehaviour
{
    public Animator anim;
    public GvrAudioSource source;
    public void OpenDoor()
    {
        anim.SetTrigger("Open");
        source.Play();
    }
    public void CloseDoor()
    {
        anim.SetTrigger("Close");
        source.Play();
    }
}
