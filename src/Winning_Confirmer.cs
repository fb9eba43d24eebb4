using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The finish line. When the ball enters, the won panel shows and its stars colour one by one;
/// the panel's buttons are ignored until the last star is coloured.
/// </summary>
public class Winning_Confirmer : MonoBehaviour
{
    public GameManager gm;
    public Image[] stars;
    public Color starColor = new Color(1, 0.8f, 0);

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gm.you_WonPanel.SetActive(true);
            StartCoroutine(ColouringStars());
        }
    }

    /// <summary>
    /// Five or six balls left give three stars, three or four give two, fewer give one.
    /// </summary>
    IEnumerator ColouringStars()
    {
        gm.YouWonPanelButtonNotIntractable = true;
        int starsWon = gm.player_Left >= 5 ? 3 : gm.player_Left >= 3 ? 2 : 1;

        for (int i = 0; i < starsWon && i < stars.Length; i++)
        {
            yield return new WaitForSeconds(0.5f);
            stars[i].color = starColor;
            gm.StarSound();
        }

        gm.YouWonPanelButtonNotIntractable = false;
    }

    public void ReMakingBlackColorOfStars()
    {
        foreach (Image star in stars)
        {
            star.color = Color.black;
        }
    }
}
