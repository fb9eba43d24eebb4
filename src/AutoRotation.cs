/*
 * Spins the object every frame once the level has been running longer than timeFromLevelLoaded
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AutoRotation : MonoBehaviour
{
    public float Roatation_x;

    public float Rotation_y;

    public float Rotation_z;
    public float timeFromLevelLoaded = 2f;
    void Start()
    {

    }

    void Update()
    {
        if (Time.timeSinceLevelLoad > timeFromLevelLoaded)
        {
            // A value of 1 turns the object 50 degrees per second on that axis.
            transform.Rotate(Time.deltaTime * Roatation_x * 50, Time.deltaTime * Rotation_y * 50, Time.deltaTime * Rotation_z * 50);
        }        
    }
}
