/*
 * Component with no behaviour. Start and Update do nothing.
 */
using UnityEngine;

public class Killer_Niddle_Instantiator : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {

    }
}
