using UnityEngine;

public class DestroyAfterFewSeconds : MonoBehaviour
{

    public int secondsToDestroy;
    // Use this for initialization
    void Start()
    {
        // Whole seconds only; 0 destroys the object at the end of the current frame.
        Destroy(gameObject, secondsToDestroy);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
