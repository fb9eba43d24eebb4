/*
 * On start, pushes every rigidbody whose collider lies within radius of this object outward with
 * an explosion force of strength power, with an upward modifier of 3.
 */
using UnityEngine;

public class ExplodePlayer : MonoBehaviour
{

    public float radius = 5.0F;
    public float power = 100.0F;

    void Start()
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
        foreach (Collider hit in colliders)
        {
            Rigidbody rb = hit.GetComponent<Rigidbody>();

            if (rb != null)
                rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
        }
    }
}
