/*
 * Base for gaze menu entries: entering sends UseItem and keyText to the player's push handler and
 * closes every canvas in _arrayCanvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public abstract class ElementMenu : Element
{
    public ManagerMenu manager;
    public string keyText;

    [SerializeField]
    Canvas[] _arrayCanvas;
    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        entry.callback.AddListener((eventData) => { player.OnPushButton(UseItem,keyText); });
        // Added after the push listener, so it runs after the push request is made.
        entry.callback.AddListener((eventData) => {CloseCanvas();});


        trigger.triggers.Add(entry);
        // Canvases are also closed once here, when the entry is installed at Start.
        CloseCanvas();
    }
    protected abstract void UseItem(bool success);
    void CloseCanvas()
    {
        for (int i = 0; i < _arrayCanvas.Length; i++)
        {
            _arrayCanvas[i].gameObject.SetActive(false);
        }
    }
}
