using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// Gaze button: the player clicks its Button once the gaze has rested on it; the exit entry from the
/// base ends the action.
/// </summary>
public class ElementButton : Element
{
    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();

        EventTrigger.Entry entryEnter = new EventTrigger.Entry();
        entryEnter.eventID = EventTriggerType.PointerEnter;
        
        entryEnter.callback.AddListener((eventData) => { player.OnActionNoUseItem(UseButton); });
        trigger.triggers.Add(entryEnter);
    }
    void UseButton(bool success)
    {
        GetComponent<Button>().onClick.Invoke();
    }
}
