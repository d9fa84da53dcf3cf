using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player: each gaze call sets the action to run once the gaze has rested dwellTime on its target; a
/// new call replaces the waiting one and OnFinishAction drops it.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public ManagerInventory inventory;
    public Text informationText;
    public float dwellTime = 2.0f;

    Action action;
    float timeGazed;
    Item itemEquiped;
    int positionEquiped;

    void Update()
    {
        if (action != null)
        {
            timeGazed += Time.deltaTime;
            if (timeGazed >= dwellTime)
            {
                Action run = action;
                action = null;
                run();
            }
        }
    }
    void StartAction(Action newAction)
    {
        action = newAction;
        timeGazed = 0;
    }
    public void OnWalk(Transform target, Action<bool> callback)
    {
        StartAction(() =>
        {
            transform.position = new Vector3(target.position.x, transform.position.y, target.position.z);
            callback(true);
        });
    }
    public void OnPickUpItem(Item item, Action<bool> callback)
    {
        StartAction(() =>
        {
            inventory.AddItem(item);
            callback(true);
        });
    }
    /// <summary>
    /// An empty slot passes null and changes nothing.
    /// </summary>
    public void OnEquipItem(Item item, int position)
    {
        StartAction(() =>
        {
            if (item != null)
            {
                if (itemEquiped != null)
                {
                    itemEquiped.isEquiped = false;
                }
                item.isEquiped = true;
                itemEquiped = item;
                positionEquiped = position;
            }
        });
    }
    public void OnUseItem(Item item, Action<bool> callback)
    {
        StartAction(() =>
        {
            bool success = itemEquiped != null && itemEquiped == item;
            if (success)
            {
                inventory.RemoveItem(positionEquiped);
                itemEquiped.isEquiped = false;
                itemEquiped = null;
            }
            callback(success);
        });
    }
    public void OnActionNoUseItem(Action<bool> callback)
    {
        StartAction(() => callback(true));
    }
    /// <summary>
    /// The button's message shows at once; the push itself waits for the dwell.
    /// </summary>
    public void OnPushButton(Action<bool> callback, string keyText)
    {
        informationText.GetComponent<LocalizedTextOnEnable>().key = keyText;
        informationText.GetComponent<LocalizedTextOnEnable>().ResetKey();
        informationText.gameObject.SetActive(true);
        StartAction(() => callback(true));
    }
    public void OnFinishAction()
    {
        action = null;
    }
}
