// Stand-in for the iTween tween library: own code worked out from the calls in src/. A tween is an
// iTween component on the object it moves or rotates, linear, and removes itself when done.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { pingPong }
    public enum EaseType { linear }

    Vector3[] points;
    float duration, elapsed;
    bool rotates, pingPong, paused;

    /// <summary>Pairs of key and value; keys are read regardless of case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return hash;
    }

    static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    /// <summary>Moves to "x"/"y" (an axis left out keeps its value) or along the nodes of "path", over "time" seconds.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        foreach (var running in target.components.OfType<iTween>().Where(t => !t.rotates)) Destroy(running);
        var from = target.transform.position;
        var tween = target.AddComponent<iTween>();
        tween.points = args["path"] is Vector3[] path ? path.Prepend(from).ToArray()
            : new[] { from, new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), from.z) };
        tween.duration = Number(args, "time", 1);
    }

    /// <summary>Turns to "z" at "speed" degrees a second; loopType pingPong swings back and forth for ever.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        var from = target.transform.eulerAngles;
        var tween = target.AddComponent<iTween>();
        tween.rotates = true;
        tween.pingPong = args["looptype"] is LoopType.pingPong;
        tween.points = new[] { from, new Vector3(from.x, from.y, Number(args, "z", from.z)) };
        tween.duration = Math.Abs(tween.points[1].z - from.z) / Number(args, "speed", 1);
    }

    public static void Pause(GameObject target) => Set(target, true);

    public static void Resume(GameObject target) => Set(target, false);

    static void Set(GameObject target, bool paused)
    {
        foreach (var tween in target.components.OfType<iTween>()) tween.paused = paused;
    }

    static float Length(Vector3 a, Vector3 b) => (float)Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));

    /// <summary>The point reached after the fraction done of the whole way, at an even speed.</summary>
    Vector3 At(float done)
    {
        float left = done * Enumerable.Range(1, points.Length - 1).Sum(i => Length(points[i - 1], points[i]));
        for (int i = 1; i < points.Length; i++)
        {
            var a = points[i - 1];
            var b = points[i];
            float length = Length(a, b);
            if (length > 0 && left <= length) return a + new Vector3((b.x - a.x) * left / length, (b.y - a.y) * left / length, (b.z - a.z) * left / length);
            left -= length;
        }
        return points[points.Length - 1];
    }

    void Update()
    {
        if (paused) return;
        elapsed += Time.deltaTime;
        float done = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        if (rotates) transform.eulerAngles = At(done);
        else transform.position = At(done);
        if (done < 1) return;
        if (!pingPong)
        {
            Destroy(this);
            return;
        }
        Array.Reverse(points);
        elapsed = 0;
    }
}

/// <summary>A path's name and nodes, placed in a scene.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public Vector3[] nodes;

    public static Vector3[] GetPath(string requestedName) =>
        Engine.objects.SelectMany(o => o.components.OfType<iTweenPath>()).FirstOrDefault(p => p && p.pathName == requestedName)?.nodes;
}
