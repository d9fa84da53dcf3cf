/*
 * Base for elements used without an item: gazing hands UseItem to the player's OnActionNoUseItem,
 * which calls it back with a success flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public abstract class ElementUseNoItem : Element
{
    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        entry.callback.AddListener((eventData) => { player.OnActionNoUseItem(UseItem); });


        trigger.triggers.Add(entry);
    }
    protected abstract void UseItem(bool success);


}
