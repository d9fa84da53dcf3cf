/*
 * Disables the safe's collider and fires its Open animation trigger.
 */
using UnityEngine;

public class SafeBox : MonoBehaviour
{
    [SerializeField]
    BoxCollider _collider;
    [SerializeField]
    Animator _animator;
    public void OpenDoor()
    {
        _collider.enabled = false;
        _animator.SetTrigger("Open"); 
    }
}
