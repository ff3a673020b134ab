using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's scripts: starts at scene 0, meets the player with walls and
/// gates, turns one command a line of standard input into frames, taps, swipes and keys, and prints
/// after each what the screen shows.
/// </summary>
public static class Program
{
    static readonly HashSet<GameObject> meetings = new HashSet<GameObject>();
    static readonly Dictionary<object, string> seen = new Dictionary<object, string>();
    static bool sceneLoaded;

    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        Console.Write(Report());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    /// <summary>Starts the engine afresh at the scene of that build index.</summary>
    public static void Start(int scene = 0)
    {
        Engine.Reset();
        meetings.Clear();
        seen.Clear();
        Scenes.RegisterPrefabs();
        Engine.buildScene = index =>
        {
            Scenes.Build(index);
            sceneLoaded = true;
        };
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>
    /// One command: "frames N"; "tap HANDLER [true|false]"; "swipe left|right"; "key q|d";
    /// "doubletap". Lines starting with # are comments.
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return "";
        }
        var output = new StringBuilder("> " + line + "\n");
        switch (words[0])
        {
            case "frames":
                for (int i = 0; i < int.Parse(words[1]); i++)
                {
                    Frame();
                }
                break;
            case "tap":
                Tap(output, words[1], words.Skip(2).Select(w => (object)bool.Parse(w)).ToArray());
                break;
            case "swipe":
                Input.fingers.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(words[1] == "left" ? -20 : 20, 0) });
                Frame();
                Input.fingers[0] = new Touch { phase = TouchPhase.Ended };
                Frame();
                Input.fingers.Clear();
                break;
            case "key":
                Input.keysDown.Add(words[1]);
                Frame();
                Input.keysDown.Clear();
                break;
            case "doubletap":
                Input.fingers.Add(new Touch { tapCount = 2 });
                Tap(output, "jump_power");
                Input.fingers.Clear();
                break;
            default:
                output.AppendLine("unknown command");
                break;
        }
        return output.Append(Report()).ToString();
    }

    /// <summary>A button's click calls its handler on the scene's scripts during a frame.</summary>
    static void Tap(StringBuilder output, string handler, params object[] args)
    {
        bool found = false;
        foreach (var o in Engine.objects.ToList())
        {
            found |= Engine.Send(o, handler, args);
        }
        if (!found)
        {
            output.AppendLine("no button calls " + handler + " here");
        }
        Frame();
    }

    /// <summary>The player meets a tagged object within 1 unit of its x: a wall only in its lane, a gate in any.</summary>
    static void Frame()
    {
        var player = Scenes.Find("player");
        foreach (var o in Engine.objects.ToList())
        {
            var near = player != null && o.activeSelf && o.tag != "Untagged"
                && Math.Abs(player.transform.position.x - o.transform.position.x) < 1
                && (!o.CompareTag("Cube") || Math.Abs(player.transform.position.z - o.transform.position.z) < 1);
            if (!near)
            {
                meetings.Remove(o);
            }
            else if (meetings.Add(o))
            {
                Engine.Send(player, "OnTriggerEnter", o.GetComponent<Collider>() ?? o.AddComponent<Collider>());
            }
        }
        Engine.Frame();
    }

    /// <summary>What changed on the screen: the scene, texts and toggles, objects shown or hidden, sounds, and the objects placed by Instantiate.</summary>
    public static string Report()
    {
        var output = new StringBuilder();
        if (sceneLoaded)
        {
            sceneLoaded = false;
            output.AppendLine("scene " + Engine.scene);
        }
        var placed = new List<GameObject>();
        foreach (var o in Engine.objects)
        {
            string state = o.activeSelf ? "shown" : "hidden";
            if (!seen.ContainsKey(o) && Resources.prefabs.ContainsKey(o.name))
            {
                placed.Add(o);
            }
            else if (seen.GetValueOrDefault(o, "hidden") != state)
            {
                output.AppendLine(state + ": " + o.name);
            }
            seen[o] = state;
            var toggle = o.GetComponent<Toggle>();
            string shows = o.GetComponent<Text>()?.text ?? (toggle == null ? null : toggle.isOn ? "on" : "off");
            if (shows != null && seen.GetValueOrDefault(o.transform, "") != shows)
            {
                output.AppendLine(o.name + ": " + shows.Replace("\n", " / "));
                seen[o.transform] = shows;
            }
        }
        foreach (var row in placed.GroupBy(o => (o.name, o.transform.position.x)))
        {
            output.AppendLine("placed " + row.Key.name + " at x " + row.Key.x + ", z " + string.Join(" ", row.Select(o => o.transform.position.z)));
        }
        Engine.shown.ForEach(s => output.AppendLine(s));
        Engine.shown.Clear();
        return output.ToString();
    }
}
