/*
 * Plays one named clip on the attached Animation component whenever PlayOnClick is called. It
 * plays forward at speed 1, or backward from the last frame if reverse is set, and an empty name
 * does nothing.
 */
using UnityEngine;

public class OnClickAnimation : MonoBehaviour
{

    public string animationName;
    public bool reverse;



    public void PlayOnClick()
    {

        if (reverse == false)
        {
            if (animationName.Length != 0)
            {
                GetComponent<Animation>()[animationName].speed = 1;
                GetComponent<Animation>().Play(animationName);
            }


        }

        if (reverse == true)
        {
            if (animationName.Length != 0)
            {
                GetComponent<Animation>()[animationName].speed = -1;
                GetComponent<Animation>()[animationName].time = GetComponent<Animation>()[animationName].length;
                GetComponent<Animation>().Play(animationName);
            }


        }




    }
}
