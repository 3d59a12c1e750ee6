/*
 * Makes sure GameSave.txt exists in the working directory, creating an empty one if needed, then
 * reads and prints its whole content at start.
 */
using UnityEngine;
using System.IO;

public class saveGame : MonoBehaviour {

    public DirectoryInfo vendndodhja;
    public FileInfo teksti;
    public string path;
    public byte count;

	// Use this for initialization
	void Start () {
        vendndodhja = new DirectoryInfo(Directory.GetCurrentDirectory());
        print(vendndodhja);
        // The file sits in the process working directory.
        path = Path.Combine(vendndodhja.FullName, "GameSave.txt");
        if (File.Exists(path))
        {
            print("double brocoli");
        }
        else
        {
            // Closing the returned stream frees the file so OpenText can open it below.
            File.Create(path).Close();
        }

        FileInfo file = new FileInfo(path);
        StreamReader reader = file.OpenText();
        string text = reader.ReadToEnd();
        reader.Close();
        print(text);
    }

	void OnTriggerEnter (Collider other) {
	}

	void Update () {
    
    }
}
