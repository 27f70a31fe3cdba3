/*
 * Stand-in for iTween: each tween is an iTween behaviour added to its target, moving the position,
 * the z angle or the scale over "time" (or at "speed" units a second), eased, once or ping-pong for
 * ever. Argument keys are matched ignoring case.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Rotate, Scale }

    Kind kind;
    Vector3 from;
    Vector3 to;
    float duration;
    float elapsed;
    EaseType ease;
    LoopType loop;
    bool paused;
    bool backward;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Move, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Rotate, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Scale, args);
    }

    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.paused = true;
        }
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.paused = false;
        }
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.paused = true;
            Destroy(tween);
        }
    }

    /// <summary>
    /// Only position, x, y, z, time, speed, easeType and loopType are read here; keys that real
    /// iTween honours, such as delay, oncomplete or islocal, are ignored. Real iTween also falls
    /// back to one second when neither time nor speed is given, which this stub does not.
    /// </summary>
    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = tween.Current();
        Vector3 to = args.ContainsKey("position") ? (Vector3)args["position"] : tween.from;
        to.x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : to.x;
        to.y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : to.y;
        to.z = args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : to.z;
        tween.to = to;
        tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : Vector3.Distance(tween.from, to) / Convert.ToSingle(args["speed"]);
        // Without easeType this stub eases with easeOutSine, whereas real iTween's default is
        // easeOutExpo.
        tween.ease = args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.easeOutSine;
        tween.loop = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case Kind.Move:
                return transform.position;
            case Kind.Rotate:
                return transform.localRotation.eulerAngles;
            default:
                return transform.localScale;
        }
    }

    void Apply(Vector3 value)
    {
        switch (kind)
        {
            case Kind.Move:
                transform.position = value;
                break;
            case Kind.Rotate:
                transform.localRotation = Quaternion.Euler(value);
                break;
            default:
                transform.localScale = value;
                break;
        }
    }

    void Update()
    {
        if (paused)
        {
            return;
        }
        elapsed += Time.deltaTime;
        if (elapsed >= duration)
        {
            if (loop == LoopType.none)
            {
                Apply(to);
                paused = true;
                Destroy(this);
                return;
            }
            elapsed = duration > 0 ? elapsed % duration : 0;
            backward = loop == LoopType.pingPong && !backward;
        }
        float t = duration > 0 ? elapsed / duration : 1;
        Apply(from + (to - from) * Evaluate(backward ? 1 - t : t));
    }

    float Evaluate(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutElastic:
                return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
            default:
                return t;
        }
    }
}
