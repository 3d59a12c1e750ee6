/*
 * At start, gives every object tagged toka a material picked at random from vargu2.
 */
using UnityEngine;
using System.Collections.Generic;

public class randomColor : MonoBehaviour {

    List<GameObject> grounds = new List<GameObject>();
    List<Renderer> renderers = new List<Renderer>();
    public Material[] vargu2 = new Material[5];
    // Use this for initialization
    void Start () {
        int i = 0;
        grounds.AddRange(GameObject.FindGameObjectsWithTag("toka"));

        foreach (GameObject ground in grounds) 
        {
            renderers.Add(ground.GetComponent<Renderer>());
            // i indexes the renderer just added; the int Random.Range excludes its upper bound, so
            // any vargu2 element can be chosen.
            renderers[i].material = vargu2[Random.Range(0, vargu2.Length)];
            print(ground.name);
            i++;
        }                    
                
    }

    // Update is called once per frame
    void Update () {
	
	}
}
