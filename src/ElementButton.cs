using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// Gaze button that only registers an empty PointerEnter entry; the exit entry from the base still
/// ends the action.
/// </summary>
public class ElementButton : Element
{
    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();

        EventTrigger.Entry entryEnter = new EventTrigger.Entry();
        entryEnter.eventID = EventTriggerType.PointerEnter;
        
        // The entry has no listener, so entering does nothing.
        trigger.triggers.Add(entryEnter);
    }
    void UseButton(bool success)
    {
        GetComponent<Button>().onClick.Invoke();
    }
}
