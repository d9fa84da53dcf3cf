/*
 * Walk target: gazing at it asks the player to walk to this transform, and on a successful walk
 * one set of colliders is enabled and another disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class ElementFootprint : Element
{
    public Collider[] collidersForActive;
    public Collider[] collidersForDesactive;


    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        entry.callback.AddListener((eventData) => { player.OnWalk(transform,CheckPoint);});


        trigger.triggers.Add(entry);
    }

    /// <summary>
    /// Enabling runs before disabling, so a collider listed in both arrays ends up disabled.
    /// </summary>
    private void CheckPoint(bool success)
    {
        if(success)
        {
            ActiveColliders();
            DesactiveColliders();
        }
    }

    void ActiveColliders()
    {
        // A null array is skipped entirely.
        if(collidersForActive != null)
        {
            for (int i = 0; i < collidersForActive.Length; i++)
            {
                // Unassigned inspector entries are skipped instead of throwing.
                if(collidersForActive[i])
                {
                    collidersForActive[i].enabled = true;
                }
            }
        }
    }

    void DesactiveColliders()
    {
        if(collidersForDesactive != null)
        {
            for (int i = 0; i < collidersForDesactive.Length; i++)
            {
                if (collidersForDesactive[i])
                {
                    collidersForDesactive[i].enabled = false;
                }
            }
        }
    }
}
