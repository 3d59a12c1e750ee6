using UnityEngine;

public class drejtimi : MonoBehaviour
{
    public MeshRenderer komponenta;
    public Transform sfera;
    private Vector3 offset;
    // Use this for initialization
    void Start()
    {
        // The offset is fixed at start, so this object follows the ball's position without turning
        // with it.
        offset = transform.position - sfera.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Hidden every frame and shown only while Caps Lock is held.
        komponenta.enabled = false;
        transform.position = sfera.position + offset;
        if (Input.GetKey(KeyCode.CapsLock))
            komponenta.enabled = true;
    }
}
