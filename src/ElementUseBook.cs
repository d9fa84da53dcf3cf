/*
 * With the right item, shows the book, disables this BoxCollider so it can't be used again, and
 * opens the filing; otherwise shows the hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ElementUseBook : ElementUseItem
{
    public GameObject book;
    public OpenFiling filing;
    protected override void UseItem(bool success)
    {
        if(success == true)
        {
            book.SetActive(true);
            GetComponent<BoxCollider>().enabled = false;
            filing.Open();
        }
        else
        {
            ShowInformationText();
        }
    }
   

}
