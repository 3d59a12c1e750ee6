/*
 * Lays a path of pieces ahead of the beginning object in runs of seven, each run randomly level or
 * climbing. Each piece is a random pick of the first two array entries, placed with the beginning
 * object's rotation.
 */
using UnityEngine;

public class spawn : MonoBehaviour {

    public GameObject beginning;
    Vector3 vendi;
    Quaternion rotation1;
    float move = 2.5F;
    int randomNumber , randomNumber2;
    float i, a, n;
    Vector3 spawn1, move1;
    public float dis;
    public GameObject[] gameobjectArray = new GameObject[3];
    // Use this for initialization
    void Start () {
        vendi = beginning.transform.position;
        rotation1 = beginning.transform.rotation;
        spawn1 = vendi + new Vector3(0.0f, 0.0f, move);

        while (a < 3)
        {
            n++;
            // n reaches 3 on the third pass and breaks, so two runs are built, the second
            // continuing from where the first ended.
            if (n == 3)
                break;
            i = 0;
            // The int Random.Range excludes 3, so this is 1 or 2.
            randomNumber = Random.Range(1,3);
            switch (randomNumber)
            {
                case 1:
                    print(spawn1);
                    move1 = new Vector3(0.0f, 0.0f, dis);
                    while (i < 7)
                    {
                        spawn1 += move1;
                        Instantiate(gameobjectArray[Random.Range(0, 2)], spawn1, rotation1);
                        i++;
                    }
                    break;
                case 2:
                    print(spawn1);
                    // Each step adds dis in z and 0.15 in y; with beginning at z 0 and dis 1 the
                    // first run's pieces land at z 3.5 through 9.5.
                    move1 = new Vector3(0.0f, 0.15f, dis);
                    while (i < 7)
                    {
                        spawn1 += move1;
                        Instantiate(gameobjectArray[Random.Range(0, 2)], spawn1, rotation1);
                        i++;
                    }
                    break;
                case 3:
                    move1 = new Vector3(0.0f, -0.15f, dis);
                    while (i < 7)
                    {
                        spawn1 += move1;
                        Instantiate(gameobjectArray[Random.Range(0, 2)], spawn1, rotation1);
                        i++;
                    }
                    break;

            }
        }

 

    }

    // Update is called once per frame
    void Update () {
	
	}
}
