/*
 * Orbits the camera around lookat at distance dis, driven by accumulated mouse movement, and keeps
 * it aimed at lojtari.
 */
using UnityEngine;

public class kamera : MonoBehaviour{

    public GameObject lojtari;
    public Transform lookat;
    private Camera mainCamera;
    private Transform cachedTransform;
    private Quaternion rrotullimi;
    private float x = 0.0f;
    private float y = 0.0f;
    private float dis = 4.0f;

    void Start()
    {
        mainCamera = Camera.main;
        cachedTransform = transform;
    }

    void Update()
    {
        x += Input.GetAxis("Mouse X");
        y += Input.GetAxis("Mouse Y");
    }

    void LateUpdate()
    {
        Vector3 position = new Vector3(0.0f, 0.0f, -dis);
        rrotullimi = Quaternion.Euler(-y, x, 0.0f);
        // Runs in LateUpdate so it follows the target's final position; with x 90 and y 0 the
        // offset (0,0,-4) becomes (-4,0,0).
        cachedTransform.position = lookat.position + rrotullimi * position;
        cachedTransform.LookAt(lojtari.transform.position);
    }
}
