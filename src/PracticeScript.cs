/*
 * Adds random digits to a list on key presses, copies it into a fixed array each frame and logs
 * when it holds x.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PracticeScript : MonoBehaviour
{
    public int List_Length;
    public int x;

    List<int> myList = new List<int>();
    public int[] myArray = new int[10];

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            // The integer Range excludes its maximum, so values run 0 through 9.
            myList.Add(Random.Range(0, 10));
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            myList.Remove(3);
        }

        // Array slots past the list's count keep older values.
        for (int i = 0; i < myList.Count && i < myArray.Length; i++)
        {
            myArray[i] = myList[i];
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            myList.Reverse();
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            // Runs after Reverse on the same D press, so the list ends ascending.
            myList.Sort();
        }

        if (myList.Contains(x))
        {
            Debug.Log("It Contains " + x);

        }
        List_Length = myList.Count;
        // Runs after the count, so a duplicate added this frame is counted once before it is
        // removed.
        myList = myList.Distinct().ToList();
    }
}
