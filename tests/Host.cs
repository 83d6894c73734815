using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes with typed commands, as a person at the console would.</summary>
static class Host
{
    static Host() => Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());

    /// <summary>Loads a scene of the example with music and sound on and the game's statics as a new run has them.</summary>
    public static void Start(int scene)
    {
        Scenes.Register();
        Load(scene);
    }

    /// <summary>Loads a scene that the test builds itself.</summary>
    public static void Start(Action scene)
    {
        Scenes.Register();
        Engine.Scenes.Add(scene);
        Load(Engine.Scenes.Count - 1);
    }

    static void Load(int scene)
    {
        PlayerPrefs.SetString("MusicOn", "True");
        PlayerPrefs.SetString("SoundOn", "True");
        PlayerPrefs.SetString("MusicStatus", "ON");
        PlayerPrefs.SetString("SoundStatus", "ON");
        GameController.maxHealth = 100;
        GameController.NUMBER_OF_ENEMY_KILL = 0;
        menu.isQuit = false;
        Engine.Output.Clear();
        Engine.Load(scene);
    }

    /// <summary>Runs the commands and returns the engine's output of their frames.</summary>
    public static List<string> Run(params string[] commands)
    {
        Engine.Output.Clear();
        foreach (var command in commands) Program.Run(command);
        return Engine.Output.ToList();
    }

    /// <summary>Taps the fire button n times, a fire interval apart.</summary>
    public static List<string> Shoot(int n) => Run(Enumerable.Range(0, n).SelectMany(_ => new[] { "tap 1180 560", "wait 0.1" }).ToArray());

    public static bool Drew(string name) => Engine.Drawn.Any(d => d.name == name);

    public static Rect Rect(string name) => Engine.Drawn.Last(d => d.name == name).rect;
}
