using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the example's scene on saved PlayerPrefs given as playerprefs.txt lines, and keeps what it prints.
static class Game
{
    public static StringWriter Output { get; private set; }

    public static GameScene Load(params string[] prefs)
    {
        // Clears every pref, so each test sees only the lines it passes.
        PlayerPrefs.DeleteAll();
        foreach (string line in prefs)
        {
            // Only the text between the first and second '=' is kept as the value.
            string[] pair = line.Split('=');
            PlayerPrefs.SetString(pair[0], pair[1]);
        }
        Output = new StringWriter();
        // Lets tests search the printed [sound] and [analytics] lines.
        Console.SetOut(Output);
        return GameScene.Build();
    }
}
