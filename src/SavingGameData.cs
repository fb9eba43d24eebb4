using UnityEngine;

/// <summary>
/// Keeps the random texture choice between sessions. Loads in Awake, so ChangingTextures reads the
/// saved value in its Start.
/// </summary>
public class SavingGameData : MonoBehaviour
{
    public bool randomSelectON = true;

    void Awake()
    {
        // On by default when nothing has been saved yet.
        randomSelectON = PlayerPrefs.GetInt("randomSelectON", 1) == 1;
    }

    public void SaveData()
    {
        PlayerPrefs.SetInt("randomSelectON", randomSelectON ? 1 : 0);
        PlayerPrefs.Save();
    }
}
