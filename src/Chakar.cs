/*
 * Slides the object along x toward target_X_Pos, easing a fraction of the remaining distance each
 * frame, and moves it back to from_X_pos once x passes 4.8 or -4.8, depending on direction, so the
 * slide loops.
 */
using UnityEngine;


public class Chakar : MonoBehaviour
{
    public float moveSpeed;
    public float rotationSpeed;
    public float from_X_pos, target_X_Pos;
    public bool invertDirection;
    private Vector3 targetPos;

    // Start is called before the first frame update
    void Start()
    {
        targetPos = new Vector3(target_X_Pos, transform.position.y, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        MovingWithLerp();
        Controll();
    }

    

    void MovingWithLerp()
    {
        transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * moveSpeed);
    }
    void Controll()
    {
        if(invertDirection==false)
        {
            // Because the lerp only approaches targetPos, this reset happens only if target_X_Pos
            // lies beyond 4.8.
            if (transform.position.x > 4.8f)
                transform.position = new Vector3(from_X_pos, transform.position.y, transform.position.z);
        }
        if (invertDirection==true)
        {
            if (transform.position.x < -4.8f)
                transform.position = new Vector3(from_X_pos, transform.position.y, transform.position.z);
        }
    }
}
