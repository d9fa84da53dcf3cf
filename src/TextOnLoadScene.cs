using UnityEngine;

/// <summary>
/// Shows the scene intro text 0.8 seconds after Start.
/// </summary>
public class TextOnLoadScene : MonoBehaviour
{
    public InformationText infoText;
    public string loadText;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("LaunchText",0.8f);
    }
    void LaunchText()
    {
        infoText.GetComponent<LocalizedTextOnEnable>().key = loadText;
        infoText.gameObject.SetActive(true);
    }
    
}
