using UnityEngine;

/// <summary>
/// All hooks are empty; the component does nothing at runtime.
/// </summary>
public class noGravityy : MonoBehaviour {

    // Use this for initialization
    public void Start () {
    
    }
    void OnCollisionStay(Collision other)
    {

    }
    // Update is called once per frame
    void Update () {
    
    }
}
