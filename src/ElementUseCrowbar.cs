/*
 * With the right item, each plank rigidbody turns non-kinematic so physics makes it fall and plays
 * its sound, the door collider is enabled and the EventTrigger removed; otherwise the hint shows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElementUseCrowbar : ElementUseItem
{
    public Rigidbody[] rigidbodyPlanks;
    public BoxCollider doorCollider;

    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            for (int i = 0; i < rigidbodyPlanks.Length; i++)
            {
                rigidbodyPlanks[i].isKinematic = false;
                Destroy(GetComponent<EventTrigger>());
                doorCollider.enabled = true;
                rigidbodyPlanks[i].GetComponent<GvrAudioSource>().Play();
            }
            
        }
        else
        {
            ShowInformationText();
        }
    }
}
