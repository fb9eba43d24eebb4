/*
 * Moves this obstacle along x toward target_X_Pos with lerp easing every frame. It snaps back to
 * from_X_pos once it passes x = 3.5, or -3.5 when invertDirection is set, which gives a repeating
 * sweep.
 */
using UnityEngine;

public class Killer_Line : MonoBehaviour
{
    public float moveSpeed, rotationSpeed, from_X_pos, target_X_Pos;
    public bool invertDirection;
    Vector3 targetPos;
    void Start()
    {
        targetPos = new Vector3(target_X_Pos, transform.position.y, transform.position.z);
    }

    void Update()
    {
        MovingWithLerp();
        Controll();
    }

    void MovingWithLerp()
    {
        // Each frame closes deltaTime × moveSpeed of the remaining gap, so the object slows near
        // the target and never quite reaches it. target_X_Pos must lie beyond ±3.5 for the reset
        // to fire.
        transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * moveSpeed);
    }

    void Controll()
    {
        if (!invertDirection)
        {
            if (transform.position.x > 3.5f)
            {
                transform.position = new Vector3(from_X_pos, transform.position.y, transform.position.z);
            }
        }

        if (invertDirection)
        {
            if(transform.position.x < -3.5f)
            {
                transform.position = new Vector3(from_X_pos, transform.position.y, transform.position.z);
            }
        }
    }
}
