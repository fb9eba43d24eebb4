/*
 * Adds frame time in Update, and on each GUI call turns it into a minutes:seconds string that it
 * logs.
 */
using UnityEngine;
using System;

[Serializable] 
public class Practice : MonoBehaviour
{
    public float sec = 0.0f;
    public int intsec = 0;
    public int minutes = 0;
    public object seconds;
    public object time;
    public virtual void Update()
    {
        sec += Time.deltaTime;
    }

    public virtual void OnGUI()
    {
        intsec = (int)sec;
        if (intsec >= 60)
        {
            minutes++;
            // Rolls over before formatting and keeps the fraction, so 60.02 seconds shows "1:00".
            sec -= 60;
            intsec = (int)sec;
        }
        // Pads single digits, so 7 seconds gives "07".
        if (intsec < 10)
        {
            seconds = "0" + intsec;
        }
        else
        {
            seconds = intsec;
        }
        // Minutes are not padded, so 2 minutes 5 seconds reads "2:05".
        time = minutes + ":" + seconds;
        Debug.Log(time);
    }

    public virtual void Main()
    {
    }
}
