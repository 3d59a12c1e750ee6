using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Empty hooks; nothing happens on mouse over.
/// </summary>
public class startLevel : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
    void OnMouseOver()
    {
    }
    // Update is called once per frame
    void Update () {
	
	}
}
