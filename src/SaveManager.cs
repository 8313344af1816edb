/*
 * Keeps one SaveState in PlayerPrefs under the key "save" as XML; Awake publishes the instance and
 * loads it, so Instance holds loaded state from then on.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public SaveState state;

    public static SaveManager Instance { set; get; }

    private void Awake()
    {
        Instance = this;
        Load();
        Debug.Log(Helper.Serialize(state));
    }

    public void Save()
    {
        PlayerPrefs.SetString("save", Helper.Serialize<SaveState>(state));
    }

    public void Load()
    { 
        if (PlayerPrefs.HasKey("save"))
        {
            state = Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save"));
        }
        else
        {
            // A missing key gets a default state, which is written back at once.
            state = new SaveState();
            Save();
            Debug.Log("no save file, creating a new one");
        }
    }
}
