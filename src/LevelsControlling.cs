using UnityEngine;

public class LevelsControlling : MonoBehaviour
{
    public GameObject[] levels;
    public int currentLevel;

    /// <summary>
    /// Shows level i only and starts it with a new ball and six lives. The index is kept inside
    /// the levels, so previous on the first level and next on the last one replay it.
    /// </summary>
    public void SelectLevel(int i)
    {
        GameManager gm = GetComponent<GameManager>();

        currentLevel = Mathf.Clamp(i, 0, levels.Length - 1);
        for (int j = 0; j < levels.Length; j++)
        {
            levels[j].SetActive(j == currentLevel);
        }

        gm.PlayerFindToDestroy();
        gm.Levels_Button_Panel.SetActive(false);
        gm.player_Left = 6;

        Instantiate(gm.player);
        // SureToGoBack_Yes hides the clicker, so a level started afterwards shows it again.
        gm.Clicker.SetActive(true);
        gm.Clicker.GetComponent<Clicker>().playerIsAvailable = true;
        gm.toControllEscape = 4;
    }
}
