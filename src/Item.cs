using UnityEngine;

/// <summary>
/// Item asset shared by the pickup that gives it and the element that needs it.
/// </summary>
public class Item : ScriptableObject
{
    public Sprite imageItem;
    public bool isEquiped;
}
