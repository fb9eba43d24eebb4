/*
 * Destroys the whole GameObject of any collider that leaves this trigger.
 */
using UnityEngine;

public class DestroyEveryThing : MonoBehaviour
{

    void OnTriggerExit(Collider other)
    {
        Destroy(other.gameObject);
    }
}
