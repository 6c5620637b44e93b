using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game on the stand-in host from commands on standard input, one a line:
///   click Script.Method [argument]   a UI button: calls that public method of the scene's script
///   hold Input... frames             holds buttons (Gas, Brake, Jump, Shoot, TransformToCar,
///                                    TransformToRobot), keys (LeftArrow, RightArrow) or
///                                    Horizontal=value for that many frames of 0.02 s
///   wait frames                      runs that many frames with nothing held
/// After each command it prints the scene's visible texts and GUI labels.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        // A fixed seed, so that a run of the same commands plays the same traffic.
        UnityEngine.Random.InitState(1);
        Host.Load("Menu");
        Host.Frame();
        Show();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            Run(words);
            Show();
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                var target = words.Length > 1 ? words[1].Split('.') : new string[0];
                if (target.Length != 2 || !Scenes.Click(target[0], target[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null))
                    Console.WriteLine("no such button here: " + string.Join(" ", words.Skip(1)));
                break;
            case "hold" when words.Length > 2 && int.TryParse(words[^1], out var frames):
                var inputs = words.Skip(1).Take(words.Length - 2).ToArray();
                Hold(inputs, true);
                Host.Frames(frames);
                Hold(inputs, false);
                break;
            case "wait" when words.Length == 2 && int.TryParse(words[1], out var count):
                Host.Frames(count);
                break;
            default:
                Console.WriteLine("unknown command; use click Script.Method [argument], hold Input... frames, or wait frames");
                break;
        }
    }

    static void Hold(string[] inputs, bool held)
    {
        foreach (var input in inputs)
        {
            var axis = input.Split('=');
            if (axis.Length == 2 && float.TryParse(axis[1], out var value)) Host.SetAxis(axis[0], held ? value : 0);
            else Host.SetInput(input, held);
        }
    }

    static void Show()
    {
        var texts = Host.Objects().Where(g => g.activeInHierarchy && g.GetComponent<Text>() != null)
            .Select(g => g.name + ": " + g.GetComponent<Text>().text);
        Console.WriteLine("[" + Host.Scene + "] " + string.Join(" | ", texts));
        if (Host.GuiLabels.Count > 0) Console.WriteLine("[gui] " + string.Join(" | ", Host.GuiLabels));
    }
}
