// The start: plays the engine's part. It loads Splash, then reads commands from standard input, one
// a line, until end of input or "quit": wait SECONDS, click NAME, drag NAME ONTO, key KEY, show.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Invariant culture makes "wait 0.5" parse with a dot and makes Show print numbers with
        // dots, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Load("Splash");
        // Each line runs to completion, all its frames included, before the next is read; the loop
        // stops at end of input or at a line that is quit once trimmed.
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) Run(line);
    }

    /// <summary>Runs one command; names with spaces go in double quotes.</summary>
    public static void Run(string line)
    {
        // A quoted run becomes one word without its quotes, and anything else splits at
        // whitespace: click "rate us" gives the two words click and rate us.
        var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (words.Length == 0) return;
        // Every later word is looked up as a shown object, even for wait and key, where the result
        // goes unused; hidden or missing names give null.
        var named = words.Skip(1).Select(GameObject.Find).ToArray();
        if (words[0] is "click" or "drag" && named.Length > 0 && named.Contains(null))
        {
            // IndexOf finds the first null and adds one for the command word: drag comb rect with
            // rect hidden gives named [comb, null], so word 2, rect, is printed.
            Console.WriteLine("no shown object: " + words[Array.IndexOf(named, null) + 1]);
            return;
        }
        switch (words[0])
        {
            case "wait" when words.Length == 2 && float.TryParse(words[1], out float seconds):
                Engine.Run(seconds);
                break;
            // A UI Button is clicked directly, then a tk2d button; only an object with neither
            // gets a mouse press and a release, one frame each.
            case "click" when named.Length == 1:
                var button = named[0].GetComponent<Button>();
                var tk2d = named[0].GetComponent<tk2dButton>();
                if (button) Engine.Frame(button.Click);
                else if (tk2d) Engine.Frame(tk2d.Click);
                else
                {
                    // Press reaches OnMouseDown only if the object has a BoxCollider2D; Release
                    // sends the up messages one frame later.
                    Engine.Press(named[0]);
                    Engine.Release();
                }
                break;
            case "drag" when named.Length == 2:
                Engine.Press(named[0]);
                Engine.MoveMouse(named[1].transform.position);
                Engine.Release();
                break;
            // Enum.TryParse is case sensitive here, so escape falls through to the help line.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Engine.Key(key);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("commands: wait SECONDS, click NAME, drag NAME ONTO, key Escape, show, quit");
                break;
        }
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.scene);
        Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.Values.Select(p => p.Key + "=" + p.Value)));
        Console.WriteLine("timeScale: " + Time.timeScale);
        foreach (var shown in Engine.Shown)
        {
            var position = shown.transform.position;
            // A line reads like: ok (settings panel) at (0, 0) open.
            string line = shown.name + (shown.parent is null ? "" : " (" + shown.parent.name + ")") + $" at ({position.x:0.##}, {position.y:0.##})";
            var image = shown.GetComponent<Image>();
            var button = shown.GetComponent<Button>();
            var music = shown.GetComponent<AudioSource>();
            var camera = shown.GetComponent<tk2dCamera>();
            var effect = shown.GetComponent<ParticleSystem>();
            float angle = shown.transform.eulerAngles.z;
            if (image) line += $" fill {image.fillAmount:0.##}";
            if (button) line += button.interactable ? " open" : " locked";
            if (music) line += " volume " + music.volume;
            if (camera) line += " zoom " + camera.ZoomFactor;
            if (angle != 0) line += $" turned {angle:0.##}";
            if (effect && effect.isPlaying) line += " playing";
            Console.WriteLine(line);
        }
    }
}
