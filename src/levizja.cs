/*
 * Moves the object back and forth along x, reversing whenever it goes farther than distanca from
 * its starting x.
 */
using UnityEngine;

public class levizja : MonoBehaviour {

    float vendndodhja, step;
    public float distanca;
    float[] steps = { -0.01f, 0.01f };

    // Use this for initialization
    void Start () {
        vendndodhja = transform.position.x;
        step = steps[Random.Range(0, steps.Length)];
        print(Random.Range(0, 2));
    }

    // Update is called once per frame
    void Update () {
	    transform.Translate(step ,0.0f ,0.0f*Time.deltaTime);
        // From a start x of 5 with distanca 2, the step flips just past 7 and just below 3.
        if(transform.position.x > vendndodhja + distanca)
        {
            step = -step;
        }
        else if (transform.position.x < vendndodhja - distanca)
        {
            step = -step;
        }
	}
}
