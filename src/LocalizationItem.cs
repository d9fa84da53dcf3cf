/*
 * One localized entry: the lookup key and its displayed string.
 */
using UnityEngine;
[System.Serializable]

public class LocalizationItem 
{
    public string key;
    public string value;
}
