/*
 * Gaze pickup: entering hands item to the player's pick-up handler, and on success this object is
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElementPickUp : Element
{
    public Item item;
    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        entry.callback.AddListener((eventData) => { player.OnPickUpItem(item, pickUpItem); });


        trigger.triggers.Add(entry);
    }
    /// <summary>
    /// Callback from OnPickUpItem; on failure the object stays visible.
    /// </summary>
    void pickUpItem(bool success)
    {
        if (success == true)
        {
            gameObject.SetActive(false);
        }

    }


}
