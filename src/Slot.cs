/*
 * Inventory slot holding one Item and showing its sprite. On first enable it finds the
 * PlayerController and adds pointer entries: entering offers the held item and slot position to
 * the player's equip handler, exiting ends the action. Each enable shows or hides the image to
 * match whether the slot is occupied.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

[System.Serializable]
public class Slot : MonoBehaviour
{
    [SerializeField]
    int position;
    [SerializeField]
    Item itemSlot;
    [SerializeField]
    Image imageSlot;

    PlayerController player;

    public void AddItem(Item item)
    {
        itemSlot = item;
        // Items placed in a slot start unequipped.
        itemSlot.isEquiped = false;
        imageSlot.enabled = true;
        imageSlot.sprite = itemSlot.imageItem;

    }
    public void RemoveItem()
    {
        itemSlot = null;
        imageSlot.enabled = false;
        imageSlot.sprite = null;

    }
    public bool isFreeSlot()
    {
        // A slot counts as free only while itemSlot is null.
        if (itemSlot == null)
        {
            return true;
        }
        return false;
    }
    void EventPointerEnter()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerEnter;

        // itemSlot is read when the event fires, so an empty slot passes null.
        entry.callback.AddListener((eventData) => { player.OnEquipItem(itemSlot,position); });


        trigger.triggers.Add(entry);
    }
    void EventPointerExit()
    {
        EventTrigger trigger = GetComponentInParent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerExit;

        entry.callback.AddListener((eventData) => { player.OnFinishAction(); });


        trigger.triggers.Add(entry);
    }
    private void OnEnable()
    {
        // OnEnable runs each time the slot reappears; this check adds the pointer entries only on
        // the first run.
        if(player == null)
        {
            player = FindObjectOfType<PlayerController>();
            EventPointerExit();
            EventPointerEnter();
        }
        
        if(itemSlot == null)
        {
            imageSlot.gameObject.SetActive(false);
        }
        else
        {
            imageSlot.gameObject.SetActive(true);
        }
    }
}
