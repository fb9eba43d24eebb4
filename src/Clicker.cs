/*
 * On a mouse click on this object, tells the GameManager to play a click and update its state, and
 * passes the click to the tagged Player once until playerIsAvailable is set again.
 */
using UnityEngine;

public class Clicker : MonoBehaviour
{

    public GameManager gm;


    public bool playerIsAvailable;


    void OnMouseDown()
    {


        gm.ClickSound();
        gm.ControllingClickerAndPusher();
        gm.toControllEscape = 5;

        if (playerIsAvailable)
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().CalledByClicker();
            playerIsAvailable = false;
        }

    }
}
