using UnityEngine;
using System;

[Serializable] 
public class Practice : MonoBehaviour
{
    public float sec = 0.0f;
    public int intsec = 0;
    public int minutes = 0;
    public System.Object seconds;
    public System.Object time;
    public virtual void Update()
    {
        // Adding frame time keeps the count independent of frame rate.
        sec += Time.deltaTime;
    }

    public virtual void OnGUI()
    {
        intsec = ((int)(sec));
        if (intsec < 10)
        {
            // Pads single digits, so 7 seconds shows as "07".
            seconds = "0" + intsec;
        }
        else
        {
            seconds = intsec;
        }
        if (intsec >= 60)
        {
            minutes++;
            // Resetting to zero drops the fraction past sixty, so 60.02 seconds restarts at 0.
            sec = 0;
        }
        time = minutes + ":" + seconds;
        Debug.Log(time);
    }

    public virtual void Main()
    {
    }
}
