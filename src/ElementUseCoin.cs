/*
 * Coin slot: each accepted coin plays a sound and counts up; at numCoin coins the slot collider is
 * disabled, the metal door unlocks and the lamp turns green.
 */
using UnityEngine;

public class ElementUseCoin : ElementUseItem
{
    public ElementOpenDoorMetal door;
    public ChangeColorLamp changeColor;
    public GvrAudioSource source;

    [SerializeField]
    int currentCoint;
    [SerializeField]
    int numCoin = 3;

    

    
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            currentCoint++;
            source.Play();
            // With numCoin 3 this fires on the third coin.
            if(numCoin == currentCoint)
            {
                GetComponent<BoxCollider>().enabled = false;
                door.Open();
                changeColor.ChangeColor();
            }
            
        }
        else
        {
            ShowInformationText();
        }
    }


}
