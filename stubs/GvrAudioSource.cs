// Stand-in for Google VR's spatial audio component: it plays nothing and prints what would sound.
using UnityEngine;

public class GvrAudioSource : MonoBehaviour
{
    public AudioClip clip;
    public void Play() => Engine.Say($"{name} plays {clip?.name}");
    public void Stop() => Engine.Say(name + " stops");
}
