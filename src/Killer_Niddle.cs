/*
 * Moves this needle along x toward target_X_Pos with lerp easing every frame. It snaps back to
 * from_X_pos once it passes x = 3.5, or -3.5 when invertDirection is set, which gives a repeating
 * sweep.
 */
using UnityEngine;

public class Killer_Niddle : MonoBehaviour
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
        // The eased step never reaches targetPos, so the target must sit past the ±3.5 reset line
        // or the needle stalls.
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
