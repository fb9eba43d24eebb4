using UnityEngine;

/// <summary>
/// The ball, spawned from GameManager.player and tagged "Player". It looks up the GameManager
/// itself, since a spawned copy holds no scene references.
/// </summary>
public class Player : MonoBehaviour
{
    public GameObject explosion;
    public float pushForce = 500;
    public float slowMotionTimeScale = 0.25f;

    GameManager gm;

    void Awake()
    {
        gm = FindObjectOfType<GameManager>();
    }

    /// <summary>
    /// Pushes the ball forward, scaled by the slider: a full slider gives the whole pushForce.
    /// </summary>
    public void CalledByClicker()
    {
        GetComponent<Rigidbody>().AddForce(Vector3.forward * pushForce * gm.sliderValue);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Killer")
        {
            Instantiate(explosion, transform.position, transform.rotation);
            gm.player_Left--;

            // MakeTimeScaleNormal plays the explosion sound and brings time back after 0.5 s.
            Time.timeScale = slowMotionTimeScale;
            gm.StartCoroutine("MakeTimeScaleNormal");

            CameraShake shake = gm.mainCamera.GetComponent<CameraShake>();
            shake.StartCoroutine(shake.Shake(gm.mainCamera.transform));

            // Spawns the next ball, or shows the lost panel when none are left.
            gm.StartCoroutine("ReactivatePlayer");
            Destroy(gameObject);
        }
    }
}
