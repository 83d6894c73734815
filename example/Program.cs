/*
 * Runs the game from standard input: Main registers the scene builders, loads the scene whose
 * index is the first argument, then runs one command per line until input ends or the game quits.
 * The engine's output is printed after the load and after each command.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// A console host that does the engine's part. Loads a scene (default 0), then reads typed commands
/// and prints the engine's output of their frames, until the end of input or Application.Quit.
/// </summary>
public static class Program
{
    const string Usage = "commands: wait S | tap X Y | drag DX DY | key NAME | gui";

    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        Flush();
        // Flush is the loop's step, so each command's lines are printed before the next line is
        // read.
        for (string line; !Engine.HasQuit && (line = Console.ReadLine()) != null; Flush())
            Run(line);
    }

    public static void Run(string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.Length > 0 ? words[0] : "")
            {
                case "wait":
                    // At sixty frames a second, wait 0.5 runs Math.Round(30) = 30 frames, wait
                    // 0.001 rounds to none, and a quit cuts the wait short.
                    for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Engine.HasQuit; i--) Engine.Frame();
                    break;
                case "tap":
                    Engine.Tap(Number(words[1]), Number(words[2]));
                    // The tap is only seen by this frame, because Engine.Frame clears all tap,
                    // touch and key input at its end.
                    Engine.Frame();
                    break;
                case "drag":
                    Engine.Drag(Number(words[1]), Number(words[2]));
                    Engine.Frame();
                    break;
                case "key":
                    Engine.Key(Enum.Parse<KeyCode>(words[1]));
                    Engine.Frame();
                    break;
                case "gui":
                    // Lists what the last frame's OnGUI drew, without running a frame.
                    foreach (var drawn in Engine.Drawn) Console.WriteLine(drawn);
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            // A missing word, an unparseable number or an unknown key name prints the usage
            // instead of ending the host.
            Console.WriteLine(Usage);
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Flush()
    {
        foreach (var line in Engine.Output) Console.WriteLine(line);
        Engine.Output.Clear();
    }
}
