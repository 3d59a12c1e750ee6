using UnityEngine;
using System.Collections.Generic;

public class randomColor : MonoBehaviour {

    List<GameObject> vargu = new List<GameObject>();
    List<Renderer> vargu1 = new List<Renderer>();
    public Material[] vargu2 = new Material[5];
    // Use this for initialization
    void Start () {
        int i = 0;
        // Only objects tagged toka at start get a material, and each of them needs a Renderer.
        vargu.AddRange(GameObject.FindGameObjectsWithTag("toka"));

        foreach (GameObject a in vargu) 
        {
            // i always points at the renderer just added.
            vargu1.Add(a.GetComponent<Renderer>());
            vargu1[i].material = vargu2[Random.Range(0, vargu2.Length)];
            print(a.name);
            i++;
        }                    
                
    }

    // Update is called once per frame
    void Update () {
	
	}
}
