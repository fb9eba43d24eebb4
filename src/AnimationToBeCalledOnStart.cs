/*
 * Each time this object is enabled, plays one named clip on its Animation component, forward or
 * backward, and can queue a second clip to start after a delay at its own speed. An empty clip
 * name skips that clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimationToBeCalledOnStart : MonoBehaviour
{

    public string animationName;
    public string afterInitialAnimation;
    public bool reverse;
    public bool playAfterInitial;
    public float waitTimeForSecondAnimation;
    public float secondAnimationSpeed = 1;



    void OnEnable()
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
                // Speed -1 runs the clip backward, so its time is set to the clip's length to
                // start from the last frame instead of ending at once.
                GetComponent<Animation>()[animationName].time = GetComponent<Animation>()[animationName].length;
                GetComponent<Animation>().Play(animationName);
            }
        }

        if (playAfterInitial)
        {
            StartCoroutine(AfterInitialAnimation());
        }
    }






    IEnumerator AfterInitialAnimation()
    {
        // Play in its default mode stops other clips in the same layer, so if the first clip is
        // still running after this wait, the second one cuts it off.
        yield return new WaitForSeconds(waitTimeForSecondAnimation);
        if (afterInitialAnimation.Length != 0)
        {
            GetComponent<Animation>()[afterInitialAnimation].speed = secondAnimationSpeed;
            GetComponent<Animation>().Play(afterInitialAnimation);
        }
        StopCoroutine(AfterInitialAnimation());
    }

}
