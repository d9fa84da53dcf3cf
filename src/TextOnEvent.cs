using UnityEngine;

/// <summary>
/// Shows a localized hint once, the first frame the player comes within 0.4 units of the event
/// point.
/// </summary>
public class TextOnEvent : MonoBehaviour
{
    public InformationText infoText;
    public string loadText;
    public Transform positionEvent;
    public PlayerController player;

    Vector3 eventPos;

    bool isRuleOneComplete;
    // Start is called before the first frame update
    void Start()
    {
        eventPos = positionEvent.position;
        // The event point's height is forced to 1, so the player's height also counts in the
        // distance test.
        eventPos.y = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Once triggered the check stops, so the text shows only once.
        if(isRuleOneComplete == false)
        {
            RuleOne();
        }
    }
    void RuleOne()
    {
        if(Vector3.Distance(eventPos,player.transform.position) <0.4f)
        {
            isRuleOneComplete = true;
            LaunchText();
        }
    }
    void LaunchText()
    {
        infoText.GetComponent<LocalizedTextOnEnable>().key = loadText;
        infoText.GetComponent<LocalizedTextOnEnable>().ResetKey();
        infoText.gameObject.SetActive(true);
    }
}
