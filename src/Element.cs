/*
 * Base for gazeable elements: Start finds the PlayerController, lets the subclass add its
 * pointer-enter entry, then adds a pointer-exit entry. Both go onto the EventTrigger on this
 * object or a parent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public abstract class Element : MonoBehaviour
{
    protected PlayerController player;

    private void Start()
    {
        player = FindObjectOfType<PlayerController>();
        EventPointerEnter();
        EventPointerExit();
    }
    protected abstract void EventPointerEnter();
    protected void EventPointerExit()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();

        EventTrigger.Entry entryExit = new EventTrigger.Entry();
        entryExit.eventID = EventTriggerType.PointerExit;
        
        // Leaving the element ends whatever action the player began on enter.
        entryExit.callback.AddListener((eventData) => { player.OnFinishAction(); });
        trigger.triggers.Add(entryExit);
        
    }

}
