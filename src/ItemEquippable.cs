/*
 * Item type tag (only KEY); DestroyItem removes the whole object.
 */
using UnityEngine;

public class ItemEquippable : MonoBehaviour
{
    public enum type { KEY}
    public type typeItem;

    public void DestroyItem()
    {
        Destroy(gameObject);
    }
}
