/*
 * Filing cabinet that caches its Animator and audio source at Start; Open and Close fire the
 * matching trigger and play the sound.
 */
using UnityEngine;

public class OpenFiling : MonoBehaviour
{
    Animator anim;
    GvrAudioSource source;
    // Start is called before the first frame update
    void Start()
    {
        // Open or Close called before Start runs would find these unset.
        anim = GetComponent<Animator>();
        source = GetComponent<GvrAudioSource>();
    }

    public void Open()
    {
        anim.SetTrigger("Open");
        source.Play();
    }
    public void Close()
    {
        anim.SetTrigger("Close");
        source.Play();
    }
}
