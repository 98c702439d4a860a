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
    protected static void Level1()
    {
        Program.Start("");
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

    protected static bool Shows(PanelTween screen)
    {
        return screen.IsVisible;
    }
}
