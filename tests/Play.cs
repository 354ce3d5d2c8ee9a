using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the start does: the example's scenes and commands on the stand-in engine.</summary>
public abstract class Play
{
    static readonly string[][] chairs =
    {
        new[] { "right stand", "rect", "water bottel", "comb", "sisser", "hair dry", "hair color" },
        new[] { "left stand", "rect2", "water bottel1", "comb1", "sisser2", "hair dry1", "hair color1" },
    };

    protected readonly StringWriter output = new StringWriter();
    /// <summary>Each customer seen in the chairs, in order, with every part of them that was shown.</summary>
    protected readonly Dictionary<string, HashSet<string>> seen = new Dictionary<string, HashSet<string>>();

    protected Play()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        Time.timeScale = 1;
        Scenes.Register();
    }

    protected static void Start(string scene, int level = 0)
    {
        PlayerPrefs.SetInt("level", level);
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Do(params string[] commands) => Array.ForEach(commands, Program.Run);

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static bool Open(string level) => Find(level).GetComponent<Button>().interactable;

    protected static float Fill() => Find("time bar").GetComponent<Image>().fillAmount;

    protected List<string> Customers(string side) => seen.Keys.Where(name => name.StartsWith(side)).ToList();

    /// <summary>
    /// Serves whoever waits, as a player would: presses each wobbling stand and drags each wobbling
    /// tool onto its customer, for that long or until time stops, noting who is seen.
    /// </summary>
    protected void Serve(float seconds)
    {
        for (int frame = 0; frame < seconds * 30 && Time.timeScale > 0; frame++)
        {
            foreach (var chair in chairs)
                foreach (var name in chair.Where(name => Find(name)?.GetComponent<ButtonEffect>()))
                    if (name == chair[0])
                    {
                        Do($"click \"{name}\"", "wait 0.6");
                        frame += 19;
                    }
                    else
                    {
                        Do($"drag \"{name}\" {chair[1]}");
                        frame += 3;
                    }
            foreach (var part in Engine.Shown.Where(o => o.parent?.name.Contains(" customer ") == true))
            {
                if (!seen.ContainsKey(part.parent.name)) seen[part.parent.name] = new HashSet<string>();
                seen[part.parent.name].Add(part.name);
            }
            Engine.Frame();
        }
    }
}
