/*
 * Opening enables the door collider, fires the OpenDoor trigger and plays the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenDoorWood : MonoBehaviour
{
    public Animator anim;
    public BoxCollider boxCollider;
    public GvrAudioSource source;
    

    public void OpenDoor()
    {
        boxCollider.enabled = true;
        anim.SetTrigger("OpenDoor");
        source.Play();
    }
}
