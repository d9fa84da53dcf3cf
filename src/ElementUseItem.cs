using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// Base for objects needing an item: the player checks the item and calls UseItem with the result;
/// a failure usually shows a hint.
/// </summary>
public abstract class ElementUseItem : Element
{
    public Text informationText;
    public string keyText;
    public Item item;

    protected override void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        entry.callback.AddListener((eventData) => { player.OnUseItem(item, UseItem); });


        trigger.triggers.Add(entry);
    }
    protected abstract void UseItem(bool success);
    /// <summary>
    /// The key is set, the text refreshed and the fade reset, so the new text shows at full
    /// visibility even while an older hint is still shown.
    /// </summary>
    protected void ShowInformationText()
    {
        informationText.GetComponent<LocalizedTextOnEnable>().key = keyText;
        informationText.GetComponent<LocalizedTextOnEnable>().ResetKey();
        informationText.GetComponent<InformationText>().ResetFade();
        informationText.gameObject.SetActive(true);
    }
}
