/*
 * Unit tests for the game scripts, run against the stub engine. Each test starts from an empty
 * scene and cleared input, because the constructor runs before every test. Tests run one at a
 * time, since the scene, Input, console and working directory are all static. A test sets script
 * fields, runs Engine.Frame and delivers messages with Send, then checks texts, rigidbody values,
 * transforms and active flags. The last test drives Program.Main through redirected console input.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    public ScriptTests() { Engine.Clear(); }

    /// <summary>
    /// Name and tag are the same; the Collider lets Send pass trigger messages.
    /// </summary>
    static GameObject Make(string tag = "Untagged")
    {
        GameObject o = new GameObject(tag) { tag = tag };
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// One-way only, unlike Program.Send: only the target's behaviours get the message.
    /// </summary>
    static void Send(Component to, string message, GameObject other) =>
        to.gameObject.SendMessage(message, message.StartsWith("OnCollision") ? new Collision(other) : other.GetComponent<Collider>());

    // The ball and the win object, after a first frame and one with both arrows held.
    static NewBehaviourScript Player()
    {
        // The win object exists before the first frame; GoalShowsTheWin expects it to be hidden
        // after these frames and found again after the goal trigger.
        Make("win");
        NewBehaviourScript player = Make("lojtari").AddComponent<NewBehaviourScript>();
        player.gameObject.AddComponent<Rigidbody>();
        player.shpejtesia = 10;
        player.kercimi = 3;
        player.teksti = Make().AddComponent<Text>();
        player.WINtext = Make().AddComponent<Text>();
        // The first frame runs Start, and the second runs Update with both axes at 1.
        Engine.Frame();
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        Engine.Frame();
        return player;
    }

    [Fact]
    public void BallRollsFromInputAndShowsTheScore()
    {
        NewBehaviourScript player = Player();
        Vector3 spin = player.sfera.angularVelocity;
        Assert.True(spin.x > 0);
        // The z spin must be -4 times the x spin, to five decimals.
        Assert.Equal(-4 * spin.x, spin.z, 5);
        Assert.Equal(" Count : 0", player.teksti.text);
    }

    [Fact]
    public void BallJumpsWithSpaceAndIsPushedBackByWalls()
    {
        NewBehaviourScript player = Player();
        GameObject ground = Make("toka");
        // The three calls together must leave y at 3, the kercimi value.
        Send(player, "OnCollisionStay", ground);
        Input.keys.Add(KeyCode.Space);
        Send(player, "OnCollisionStay", ground);
        Send(player, "OnCollisionEnter", ground);
        Assert.Equal("(0.00, 3.00, 0.00)", player.sfera.velocity.ToString());
        // The jump pad adds 20 to y and 0.1 to z: (0, 3, 0) becomes (0, 23, 0.1).
        Send(player, "OnCollisionEnter", Make("jump"));
        Assert.Equal("(0.00, 23.00, 0.10)", player.sfera.velocity.ToString());
        // An untagged object adds -0.5 to x and -2.0 to z.
        Send(player, "OnCollisionEnter", Make());
        Assert.Equal("(-0.50, 23.00, -1.90)", player.sfera.velocity.ToString());
    }

    [Fact]
    public void PickupsAreTakenOnceEachForTen()
    {
        NewBehaviourScript player = Player();
        GameObject pickup = Make("koleksioni");
        // Two different pickups at 10 each give " Count : 20"; the first one must end up inactive.
        Send(player, "OnTriggerEnter", pickup);
        Send(player, "OnTriggerEnter", Make("koleksioni"));
        Engine.Frame();
        Assert.False(pickup.activeSelf);
        Assert.Equal(" Count : 20", player.teksti.text);
    }

    [Fact]
    public void GoalShowsTheWinAndAddsAHundred()
    {
        NewBehaviourScript player = Player();
        Assert.Null(GameObject.FindGameObjectWithTag("win"));
        Send(player, "OnTriggerEnter", Make("trig1"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("win"));
        Assert.Equal("CONGRATULATIONS YOU WON!!!", player.WINtext.text);
        Assert.Equal(100, player.count);
    }

    [Fact]
    public void ArrowFollowsTheBallAndShowsOnlyWithCapsLock()
    {
        // The arrow keeps its offset from the ball: it starts at (1, 2, 3) with the ball at the
        // origin, so the ball moving to (5, 0, 0) moves the arrow to (6, 2, 3).
        drejtimi arrow = Make().AddComponent<drejtimi>();
        arrow.transform.position = new Vector3(1, 2, 3);
        arrow.sfera = Make().transform;
        arrow.komponenta = arrow.gameObject.AddComponent<MeshRenderer>();
        Engine.Frame();
        arrow.sfera.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.Equal("(6.00, 2.00, 3.00)", arrow.transform.position.ToString());
        Assert.False(arrow.komponenta.enabled);
        Input.keys.Add(KeyCode.CapsLock);
        Engine.Frame();
        Assert.True(arrow.komponenta.enabled);
    }

    [Fact]
    public void CameraOrbitsThePlayerBySummedMouseInput()
    {
        kamera view = Make("MainCamera").AddComponent<kamera>();
        view.gameObject.AddComponent<Camera>();
        view.lojtari = Make();
        view.lookat = view.lojtari.transform;
        view.lookat.position = new Vector3(1, 2, 3);
        // Both axes are held for two frames.
        Input.axes["Mouse X"] = 30;
        Input.axes["Mouse Y"] = 10;
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("(-2.26, 0.63, 1.12)", view.transform.position.ToString());
        // Adding this vector to the camera position gives exactly (1, 2, 3), so the camera stands
        // about 4 units from the target and faces it.
        Assert.Equal("(3.26, 1.37, 1.88)", (view.transform.rotation * new Vector3(0, 0, 4)).ToString());
    }

    [Fact]
    public void PickupTurnsEveryFrame()
    {
        Transform pickup = Make().AddComponent<koleksioni>().transform;
        Engine.Frame();
        Quaternion first = pickup.rotation;
        Engine.Frame();
        Assert.NotEqual(Quaternion.identity, first);
        Assert.NotEqual(first, pickup.rotation);
    }

    [Fact]
    public void PlatformTurnsBackPastItsDistanceOnEitherSide()
    {
        levizja platform = Make().AddComponent<levizja>();
        // Positions are counted in hundredths and multiplied by x[0] so that either starting
        // direction passes. At 1 per frame, the platform reaches 6 past the 0.055 limit, then
        // comes back to 5; the same happens at -6 and -5.
        platform.distanca = 0.055f;
        int[] x = new int[19];
        for (int i = 0; i < x.Length; i++)
        {
            Engine.Frame();
            x[i] = (int)Math.Round(platform.transform.position.x * 100);
        }
        Assert.Equal(new[] { 1, 6, 5, -6, -5 }, new[] { x[0], x[5], x[6], x[17], x[18] }.Select(v => v * x[0]));
    }

    [Fact]
    public void MenuButtonLoadsTheLevel()
    {
        Make().AddComponent<loadScene>().changeScene(2);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void GroundGetsOneOfTheMaterials()
    {
        Material[] materials = Enumerable.Range(0, 5).Select(i => new Material()).ToArray();
        // Twenty grounds make it unlikely that a wrong pick goes unnoticed.
        MeshRenderer[] grounds = Enumerable.Range(0, 20).Select(i => Make("toka").AddComponent<MeshRenderer>()).ToArray();
        Make().AddComponent<randomColor>().vargu2 = materials;
        Engine.Frame();
        Assert.All(grounds, g => Assert.Contains(g.material, materials));
    }

    [Fact]
    public void SaveFileIsMadeInTheWorkingDirectoryAndRead()
    {
        // The test works in a temporary folder so the save file stays out of the real directory.
        // It restores the old directory before deleting the folder.
        string start = Directory.GetCurrentDirectory();
        DirectoryInfo folder = Directory.CreateTempSubdirectory();
        Directory.SetCurrentDirectory(folder.FullName);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Make().AddComponent<saveGame>();
        Engine.Frame();
        File.WriteAllText("GameSave.txt", "level 3");
        // The second frame runs Start only for this new saveGame, which must print the file's
        // "level 3" last.
        Make().AddComponent<saveGame>();
        Engine.Frame();
        Directory.SetCurrentDirectory(start);
        folder.Delete(true);
        Assert.EndsWith("level 3" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void SpawnerLaysFourteenPlatformsStepByStep()
    {
        spawn spawner = Make().AddComponent<spawn>();
        spawner.beginning = spawner.gameObject;
        spawner.gameobjectArray = new[] { Make("toka"), Make("toka") };
        spawner.gameobjectArray[0].SetActive(false);
        spawner.gameobjectArray[1].SetActive(false);
        spawner.dis = 2;
        Engine.Frame();
        // The templates are inactive, so only the 14 clones are found, in the order they were
        // made.
        GameObject[] platforms = GameObject.FindGameObjectsWithTag("toka");
        Assert.Equal(14, platforms.Length);
        Vector3 last = new Vector3(0, 0, 2.5f);
        foreach (GameObject platform in platforms)
        {
            // Each platform lies 2 (dis) further along z than the previous one, rising 0 or 0.15.
            // The first is measured from (0, 0, 2.5).
            Assert.Contains((platform.transform.position - last).ToString(), new[] { "(0.00, 0.00, 2.00)", "(0.00, 0.15, 2.00)" });
            last = platform.transform.position;
        }
    }

    [Fact]
    public void WarningShowsWhileThePlayerStaysInside()
    {
        trig zone = Make().AddComponent<trig>();
        zone.warning = Make().AddComponent<Text>();
        Engine.Frame();
        GameObject ball = Make("lojtari");
        Send(zone, "OnTriggerStay", Make("koleksioni"));
        // After the first frame the text is empty rather than null, and a non-player object does
        // not set it.
        Assert.Equal(string.Empty, zone.warning.text);
        Send(zone, "OnTriggerStay", ball);
        // An exit by a non-player leaves the warning showing.
        Send(zone, "OnTriggerExit", Make("koleksioni"));
        Assert.Equal("Be ready to jump!!!", zone.warning.text);
        Send(zone, "OnTriggerExit", ball);
        Assert.Equal(string.Empty, zone.warning.text);
    }

    [Fact]
    public void ExamplePicksUpBothPickupsAndWins()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("right\nenter pickup1\nenter pickup2\nenter goal\n"));
        Program.Main();
        // The last status line must show 10 + 10 + 100 = 120 and the win text.
        Assert.StartsWith(" Count : 120 | CONGRATULATIONS YOU WON!!! |", output.ToString().Trim().Split('\n').Last());
    }
}
