using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows an ad as soon as the scene starts.
/// </summary>
public class LoadAdds : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Show();
    }

}
