/*
 * Swings the object about z by easing its rotation toward one of two z angles fixed in Start, then
 * snapping it to the opposite angle when the quaternion's z component crosses a threshold, so the
 * swing repeats.
 */
using UnityEngine;

public class Axe : MonoBehaviour
{
    public float quaternionZ;
    public bool invertDirection;
    public float rotationSpeed;
    public float from_Z_Rot, target_Z_Rot;
    Quaternion fromRot, targetRot;

    // Start is called before the first frame update
    void Start()
    {
        fromRot = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, from_Z_Rot);
        targetRot = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, target_Z_Rot);
    }

    // Update is called once per frame
    void Update()
    {
        quaternionZ = transform.rotation.z;
        Controll();
    }

    void Controll()
    {
        if(invertDirection==false) //Rotating clockwise
        {
            // Using deltaTime times speed as t covers a fraction of the remaining gap each frame,
            // so the motion slows near the target.
            transform.rotation = Quaternion.Lerp(transform.rotation, targetRot, Time.deltaTime * rotationSpeed);
            // This tests the raw quaternion z component, not an Euler angle; below 0.1 the
            // rotation jumps to from_Z_Rot.
            if (transform.rotation.z < .1)
                transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, from_Z_Rot);
        }
        if (invertDirection==true) //rotating counter clockwise
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, fromRot, Time.deltaTime * rotationSpeed);

            if (transform.rotation.z > .97f)
                transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, target_Z_Rot);
        }
    }
}
