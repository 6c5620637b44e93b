using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh on the stand-in host, in the scenes the example builds, and
/// can read what the host printed.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter printed = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Scenes.Register();
        Host.Reset(7);
        LevelInfo.WayDirection = 0;
        LevelInfo.CarRobotType = 0;
        LevelInfo.Level_Name = null;
        Console.SetOut(printed);
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>What was printed since the last call.</summary>
    protected string Printed()
    {
        var text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected static void Load(string scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    protected static void Click(string script, string method, string argument = null) =>
        Assert.True(Scenes.Click(script, method, argument), script + "." + method);

    protected static void Hold(int frames, params string[] inputs)
    {
        foreach (var input in inputs) Host.SetInput(input, true);
        Host.Frames(frames);
        foreach (var input in inputs) Host.SetInput(input, false);
    }

    protected static void Steer(int frames, float horizontal, params string[] inputs)
    {
        Host.SetAxis("Horizontal", horizontal);
        Hold(frames, inputs);
        Host.SetAxis("Horizontal", 0);
    }

    /// <summary>Steers left with gas until the player has left the road and the run is over.</summary>
    protected static void DriveOffTheRoad()
    {
        Host.SetAxis("Horizontal", -1);
        Host.SetInput("Gas", true);
        for (int i = 0; i < 500 && !GM.isGameOver; i++) Host.Frame();
        Host.SetInput("Gas", false);
        Host.SetAxis("Horizontal", 0);
    }

    /// <summary>Lets the spawners drop the named pickup, then drives the player into it.</summary>
    protected static void DriveInto(string pickup)
    {
        Host.Frames(30);
        var drop = Named(pickup).transform.position;
        Place(Player, drop.x, 2.11f, drop.z - 10);
        Hold(60, "Gas");
    }

    protected static T Find<T>() => Host.Find<T>();
    protected static GameObject Named(string name) => Host.Objects().First(g => g.name == name);
    protected static string Text(string name) => Named(name).GetComponent<Text>().text;
    protected static bool Shown(string name) => Named(name).activeInHierarchy;

    protected static N_GameManager GM => Find<N_GameManager>();
    protected static GameObject Player => Named("Player");
    protected static N_CarDrive[] Cars => Host.Objects().Select(g => g.GetComponent<N_CarDrive>()).Where(c => c != null).ToArray();
    protected static EnemyRobot[] Robots => Host.Objects().Select(g => g.GetComponent<EnemyRobot>()).Where(r => r != null).ToArray();

    protected static void Place(GameObject go, float x, float y, float z) => go.transform.position = new Vector3(x, y, z);
}
