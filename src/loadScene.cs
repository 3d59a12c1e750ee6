/*
 * Replaces the current scene with the one at build index changeTo.
 */
using UnityEngine;

public class loadScene : MonoBehaviour {

    public void changeScene(int changeTo)
    {
        Application.LoadLevel(changeTo);
    }
}
