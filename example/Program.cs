/*
 * Builds a small scene of tagged objects, each with a Collider, and wires the game scripts' fields
 * to one another. It runs one frame, then reads standard input line by line until it ends. Each
 * line sets the Input axes and held keys from its words and sends collision or trigger messages
 * between the ball and named objects. It then runs a frame and prints one status line. Make and
 * Send share the name dictionary, so a line can name only objects made with Make.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the scene in code, then runs a frame for each line of input.
public static class Program
{
    /// <summary>
    /// Filled by Make and read by Send; a name not in it makes Send throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    static GameObject Make(string name, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.AddComponent<Collider>();
        // The indexer overwrites, so a second object made under the same name hides the first from
        // Send.
        return named[name] = o;
    }

    // To both, each about the other.
    static void Send(GameObject ball, string name, params string[] messages)
    {
        GameObject other = named[name];
        foreach (string message in messages)
        {
            // Trigger messages carry the other side's Collider, which every object from Make has;
            // the rest carry a new Collision naming the other object. Both sides get each message,
            // the ball first.
            bool trigger = message.StartsWith("OnTrigger");
            ball.SendMessage(message, trigger ? other.GetComponent<Collider>() : new Collision(other));
            other.SendMessage(message, trigger ? ball.GetComponent<Collider>() : new Collision(ball));
        }
    }

    public static void Main()
    {
        Make("ground", "toka").AddComponent<MeshRenderer>();
        Make("pad", "jump");
        Make("wall");
        Make("pickup1", "koleksioni").AddComponent<koleksioni>();
        Make("pickup2", "koleksioni").AddComponent<koleksioni>();
        Make("goal", "trig1");
        Make("party", "win");
        trig zone = Make("zone").AddComponent<trig>();
        zone.warning = Make("warning").AddComponent<Text>();
        GameObject ball = Make("ball", "lojtari");
        Rigidbody body = ball.AddComponent<Rigidbody>();
        NewBehaviourScript player = ball.AddComponent<NewBehaviourScript>();
        player.shpejtesia = 100;
        player.kercimi = 5;
        player.teksti = Make("score").AddComponent<Text>();
        player.WINtext = Make("win text").AddComponent<Text>();
        // Made without Make, so the arrow, spawner, colours, save and menu objects have no
        // Collider and cannot be named in input.
        drejtimi arrow = new GameObject("arrow").AddComponent<drejtimi>();
        arrow.transform.position = new Vector3(0, 0, 1);
        arrow.komponenta = arrow.gameObject.AddComponent<MeshRenderer>();
        arrow.sfera = ball.transform;
        kamera view = Make("camera", "MainCamera").AddComponent<kamera>();
        view.gameObject.AddComponent<Camera>();
        view.lojtari = ball;
        view.lookat = ball.transform;
        levizja platform = Make("platform").AddComponent<levizja>();
        platform.distanca = 2;
        spawn spawner = new GameObject("spawner").AddComponent<spawn>();
        spawner.beginning = named["ground"];
        spawner.dis = 2;
        for (int i = 0; i < 2; i++)
        {
            // The templates are inactive, so Engine skips their behaviours and tag searches skip
            // them. Both this loop and the one below write by index, so the arrays must already
            // have at least two and five slots.
            spawner.gameobjectArray[i] = Make("prefab" + i, "toka");
            spawner.gameobjectArray[i].AddComponent<MeshRenderer>();
            spawner.gameobjectArray[i].SetActive(false);
        }
        randomColor colours = new GameObject("colours").AddComponent<randomColor>();
        for (int i = 0; i < 5; i++)
            colours.vargu2[i] = new Material();
        new GameObject("save").AddComponent<saveGame>();
        loadScene menu = new GameObject("menu button").AddComponent<loadScene>();
        // This first frame runs every Start before any input is read.
        Engine.Frame();

        for (string line; (line = Console.ReadLine()) != null;)
        {
            List<string> words = new List<string>(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Opposite words cancel: "left right" gives 1 - 1 = 0.
            Input.axes["Horizontal"] = (words.Contains("right") ? 1 : 0) - (words.Contains("left") ? 1 : 0);
            Input.axes["Vertical"] = (words.Contains("up") ? 1 : 0) - (words.Contains("down") ? 1 : 0);
            int mouse = words.IndexOf("mouse");
            // "mouse" must be followed by two numbers: "mouse 3 -2" gives Mouse X 3 and Mouse Y
            // -2; missing words throw.
            Input.axes["Mouse X"] = mouse < 0 ? 0 : float.Parse(words[mouse + 1]);
            Input.axes["Mouse Y"] = mouse < 0 ? 0 : float.Parse(words[mouse + 2]);
            // Keys are held only for the line that names them.
            Input.keys.Clear();
            if (words.Contains("space"))
                Input.keys.Add(KeyCode.Space);
            if (words.Contains("caps"))
                Input.keys.Add(KeyCode.CapsLock);
            // Each command is the word before its argument, applied in order: "hit wall enter
            // goal" sends collision messages with wall, then trigger messages with goal.
            for (int i = 1; i < words.Count; i++)
            {
                if (words[i - 1] == "hit")
                    Send(ball, words[i], "OnCollisionEnter", "OnCollisionStay");
                if (words[i - 1] == "enter")
                    Send(ball, words[i], "OnTriggerEnter", "OnTriggerStay");
                if (words[i - 1] == "leave")
                    Send(ball, words[i], "OnTriggerExit");
                if (words[i - 1] == "scene")
                    menu.changeScene(int.Parse(words[i]));
            }
            // The frame runs after the messages, so Update sees their effects in the same line.
            Engine.Frame();
            Console.WriteLine("{0} | {1} | {2} | velocity {3} spin {4} | arrow {5} | camera {6} | platform x {7:F2} | level {8}",
                player.teksti.text, player.WINtext.text, zone.warning.text, body.velocity, body.angularVelocity,
                arrow.komponenta.enabled ? "shown" : "hidden", view.transform.position, platform.transform.position.x, Application.loadedLevel);
        }
    }
}
