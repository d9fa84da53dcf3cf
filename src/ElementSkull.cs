/*
 * Skull dial cycling through four positions, one step per successful gaze; each step fires the
 * matching animator trigger and drives the metal door and filing cabinet.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElementSkull : ElementUseNoItem
{
    public Animator anim;
    public OpenDoorMetal doorMetal;
    public OpenFiling filing;

    /// <summary>
    /// Starts at 4, so the first turn goes to 1 without touching door or filing.
    /// </summary>
    int position = 4;
    protected override void UseItem(bool success)
    {
        if (success == true)
        {
            RotateSkull();
        }
    }
    
    void RotateSkull()
    {
        // Cycle 4 to 1 to 2 to 3 to 4: reaching 2 opens the door, reaching 3 closes it and opens
        // the filing, reaching 4 closes the filing.
        switch (position)
        {
            case 1:
                position = 2;
                OpenDoor();
                anim.SetTrigger("pos_2");
                break;
            case 2:
                position = 3;
                CloseDoor();
                OpenFileStore();
                anim.SetTrigger("pos_3");
                break;
            case 3:
                position = 4;
                CloseFileStore();
                anim.SetTrigger("pos_4");
                break;
            case 4:
                position = 1;
                anim.SetTrigger("pos_1");
                break;

        }
       
    }
    void OpenDoor()
    {
        doorMetal.OpenDoor();
    }
    void CloseDoor()
    {
        doorMetal.CloseDoor();
    }
    void OpenFileStore()
    {
        filing.Open();
    }
    void CloseFileStore()
    {
        filing.Close();
    }

}
