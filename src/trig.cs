/*
 * Shows a jump warning while the object tagged lojtari stays inside this trigger, and clears it
 * when that object leaves or the level starts.
 */
using UnityEngine;
using UnityEngine.UI;
public class trig : MonoBehaviour {

    public Text warning;

	// Use this for initialization
	void Start () {
        warning.text = string.Empty;
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "lojtari")
        {
            warning.text = "Be ready to jump!!!";
        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "lojtari")
        {
            warning.text = string.Empty;
        }

    }

    // Update is called once per frame
    void Update () {
	
	}
}
