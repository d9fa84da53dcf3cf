/*
 * Counts inserted masks and opens the safe when the third arrives.
 */
using UnityEngine;

public class NumberMask : MonoBehaviour
{
    public SafeBox safebox;
    [SerializeField]
    int currentMask;
    int masksNeeded = 3;
    public void InsertMask()
    {
        currentMask++;

        if(masksNeeded == currentMask)
        {
            safebox.OpenDoor();
        }
    }
}
