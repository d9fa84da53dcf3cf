/*
 * Persistent singleton holding the current language's key-to-text table. Awake loads the file
 * named in PlayerPrefs, or a default file, and keeps the object across scene loads. Each load
 * rebuilds the table, saves the file name and raises OnForceLoadKey so listening texts refresh.
 * Unknown keys return a fixed placeholder.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>
{
    private Dictionary<string, string> localizedText;
    private bool isReady;

    private string missingTextString = "Localized text not found";

    public delegate void ForceLoadKey();
    public static event ForceLoadKey OnForceLoadKey;

    void Awake()
    {

        // An empty or missing preference falls through to the default file.
        string data = PlayerPrefs.GetString("Language_file");
        if (!string.IsNullOrEmpty(data))
        {
            Debug.Log("Data loaded from file: " + data);
            LoadLocalizedText(data);
        }
        else
        {
            LoadLocalizedText("localizeText_ES");
        }

       
        DontDestroyOnLoad(this);
    }

    public void LoadLocalizedText(string fileName)
    {
        // A fresh dictionary per load, so switching language drops the old keys.
        localizedText = new Dictionary<string, string>();
        string filePath, dataAsJson;
        // On Android streaming assets sit inside the APK, so the file is read through WWW with a
        // jar URL; the empty loop blocks until it completes.
        if (Application.platform == RuntimePlatform.Android)
        {
            filePath = "jar:file://" + Application.dataPath + "!/assets/" + fileName;
            var reader = new WWW(filePath);
            while (!reader.isDone) { }
            dataAsJson = reader.text;
        }
        else
        {
             filePath = Application.streamingAssetsPath + "/" + fileName;
             dataAsJson = System.IO.File.ReadAllText(filePath);
        }
        

        LocalizationData loadedData = JsonUtility.FromJson<LocalizationData>(dataAsJson);

        for (int i = 0; i < loadedData.items.Length; i++)
        {
            // Dictionary.Add throws on a duplicate key, so each key must appear once per file.
            localizedText.Add(loadedData.items[i].key, loadedData.items[i].value);
        }
        isReady = true;
        // Saved so the next Awake reloads this language.
        PlayerPrefs.SetString("Language_file", fileName);
        // The event is null when no text is subscribed.
        if (OnForceLoadKey != null)
        {
            OnForceLoadKey();
        }
        
    }
    public string GetLocalizedValue(string key)
    {
        // Returned unchanged when the key is absent.
        string result = missingTextString;
        if (localizedText.ContainsKey(key))
        {
            result = localizedText[key];
        }
        return result;
    }
    public bool GetIsReady()
    {
        return isReady;
    }
    
    
}
