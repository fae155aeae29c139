// A small working replacement of the iTween tweening library, written from the game's calls: Hash,
// MoveTo, ScaleTo, RotateTo, RotateBy and Stop, four easings, loops and OnComplete. Each tween is a
// component on the tweened object that advances in the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeInOutExpo, easeOutElastic }

    enum Kind { move, scale, rotate }

    Kind kind;
    Vector3 from, to;
    float duration, elapsed;
    EaseType ease;
    string loop;
    bool backward;
    string onComplete;
    GameObject onCompleteTarget;

    /// <summary>Builds the table from name, value pairs; names are read whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd trailing name is dropped here. iTween's Hash instead logs an error and returns
        // null.
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) =>
        Launch(target, args, Kind.move, target.transform.position, Axes(args, target.transform.position));

    public static void ScaleTo(GameObject target, Hashtable args) =>
        Launch(target, args, Kind.scale, target.transform.localScale, Axes(args, target.transform.localScale));

    /// <summary>Turns the short way round to the given angles.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        var from = target.transform.eulerAngles;
        var to = Axes(args, from);
        Launch(target, args, Kind.rotate, from, from + new Vector3(Turn(from.x, to.x), Turn(from.y, to.y), Turn(from.z, to.z)));
    }

    /// <summary>Adds the amounts in degrees; -360 is one full turn.</summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        var from = target.transform.eulerAngles;
        Launch(target, args, Kind.rotate, from, from + Axes(args, Vector3.zero));
    }

    /// <summary>Ends every tween on the object where it stands, with no OnComplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    static Vector3 Axes(Hashtable args, Vector3 keep) =>
        new Vector3(Number(args, "x", keep.x), Number(args, "y", keep.y), Number(args, "z", keep.z));

    static float Number(Hashtable args, string key, float otherwise) =>
        args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    static float Turn(float from, float to) => ((to - from) % 360 + 540) % 360 - 180;

    static void Launch(GameObject target, Hashtable args, Kind kind, Vector3 from, Vector3 to)
    {
        foreach (var running in target.GetComponents<iTween>())
            if (running.kind == kind) Destroy(running);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.to = to;
        tween.duration = args.ContainsKey("time") ? Number(args, "time", 1)
            : args.ContainsKey("speed") ? (to - from).magnitude / Number(args, "speed", 1) : 1;
        // With no easetype this stub eases linearly. iTween's own default is easeOutExpo.
        tween.ease = args["easetype"] is EaseType e ? e
            : args.ContainsKey("easetype") ? (EaseType)Enum.Parse(typeof(EaseType), (string)args["easetype"], true) : EaseType.linear;
        tween.loop = ((string)args["looptype"] ?? "none").ToLowerInvariant();
        tween.onComplete = (string)args["oncomplete"];
        tween.onCompleteTarget = (GameObject)args["oncompletetarget"] ?? target;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        Apply(from + (to - from) * Ease(backward ? 1 - t : t));
        if (t < 1) return;
        if (loop == "loop" || loop == "pingpong")
        {
            elapsed = 0;
            backward = loop == "pingpong" && !backward;
            return;
        }
        Destroy(this);
        if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
    }

    void Apply(Vector3 value)
    {
        if (kind == Kind.move) transform.position = value;
        else if (kind == Kind.scale) transform.localScale = value;
        else transform.eulerAngles = value;
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutBack:
                const float s = 1.70158f;
                t -= 1;
                return t * t * ((s + 1) * t + s) + 1;
            case EaseType.easeInOutExpo:
                if (t <= 0 || t >= 1) return t;
                return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
            case EaseType.easeOutElastic:
                if (t <= 0 || t >= 1) return t;
                const float period = 0.3f;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4) * 2 * Math.PI / period)) + 1;
            default:
                return t;
        }
    }
}
