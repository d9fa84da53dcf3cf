/*
 * JSON root of a language file: an array of key-value items.
 */
using UnityEngine;
[System.Serializable]

public class LocalizationData 
{
    public LocalizationItem[] items;
}
