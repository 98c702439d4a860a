using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example, as a player would, on a first run.
public abstract class Play
{
    private readonly StringWriter _out = new StringWriter();

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(_out);
    }

    // The example's game scene, opened on the main menu as the preloader leaves it.
    protected static void Level1(string url = "")
    {
        Program.Start(url);
        Host.LoadScene("Level1");
        Program.Command("wait 0.4");
    }

    // Runs the commands and returns what they printed.
    protected string Do(params string[] commands)
    {
        _out.GetStringBuilder().Clear();
        foreach (string command in commands) Program.Command(command);
        return _out.ToString();
    }

    // Drives straight to the target spot and stops there.
    protected string Park()
    {
        return Do("ReferenceManager PressedGas", "wait 1.6", "ReferenceManager PressedBrake", "ReferenceManager ReleaseGas", "wait 1");
    }

    protected static LevelGui Level(int number)
    {
        return GameObject.Find("Level" + number).GetComponent<LevelGui>();
    }
}
