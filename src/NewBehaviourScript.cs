/*
 * Rolls the player ball by torque from the movement axes, lets it jump while touching anything,
 * pushes it back off obstacles, and adds pickups and the finish trigger to a score shown on
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour
{
    public Rigidbody sfera;
    Vector3 vektori;
    public int shpejtesia;
    float hori, vert;
    public int bounce;
    public int count;
    public float kercimi;
    public Text teksti;
    public Text WINtext;
    private GameObject winparty;

    // Use this for initialization
    void Start()
    {
        // Looked up before it is hidden, since tag lookup finds only active objects.
        winparty = GameObject.FindGameObjectWithTag("win");
        sfera = GetComponent<Rigidbody>();
        SetText();
        WINtext.text = string.Empty;
        winparty.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        vert = Input.GetAxis("Vertical");
        hori = Input.GetAxis("Horizontal") * 4;
        vektori = new Vector3(vert, 0.0f, -hori);
        sfera.AddTorque(vektori * shpejtesia * Time.deltaTime);
        SetText();
    }

    void OnCollisionStay(Collision other)
    {
        // Fires every physics step while in contact, so holding Space adds kercimi upward impulse
        // again and again until contact ends.
        if (Input.GetKey(KeyCode.Space))
            sfera.AddForce(0, kercimi, 0, ForceMode.Impulse);
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag("jump"))
            sfera.AddForce(0, 20.0f, 5 * Time.deltaTime, ForceMode.Impulse);

        if (other.gameObject.CompareTag("toka") || other.gameObject.CompareTag("jump"))
            return;
        // Pushes back against the current input at half strength; hori is already scaled by 4, so
        // vert 1 and a horizontal axis of 0.5 give an impulse of (-0.5, 0, -1).
        sfera.AddForce(-vert / 2, 0.0f, -hori / 2, ForceMode.Impulse);

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("koleksioni"))
        {
            print("Brocoli");
            other.gameObject.SetActive(false);
            count = count + 10;
        }

        else if (other.gameObject.CompareTag("trig1"))
        {
            WINtext.text = "CONGRATULATIONS YOU WON!!!";
            winparty.SetActive(true);
            count = count + 100;

        }
    }
    void SetText()
    {
        teksti.text = " Count : " + count.ToString();
    }

}
