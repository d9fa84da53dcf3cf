/*
 * Puts an item into the first free slot; if every slot is taken the item is not added.
 */
using UnityEngine;

public class ManagerInventory : MonoBehaviour
{
    public Slot[] arraySlots;

    public void AddItem(Item item)
    {
        for (int i = 0; i < arraySlots.Length; i++)
        {
            if (arraySlots[i].isFreeSlot() == true)
            {
                arraySlots[i].AddItem(item);
                return;
            }
        }
    }
    /// <summary>
    /// position must be a valid slot index.
    /// </summary>
    public void RemoveItem(int position)
    {
        arraySlots[position].RemoveItem();
    }

}
