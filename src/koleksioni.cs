using UnityEngine;

public class koleksioni : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Keeps pickups spinning on all three axes every frame.
        transform.Rotate(5.0f*Time.deltaTime, 5.0f*Time.deltaTime, 5.0f*Time.deltaTime);
    }
}
