// Stand-in for the iTween animation library: a small working replacement written from the game's
// calls. Each tween is a component on its object that moves, scales or rotates it over frames.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { ShakeRotation, MoveFrom, MoveTo, PunchScale, ScaleFrom }

    Kind kind;
    Vector3 from, to, amount;
    float time, elapsed;
    bool loop;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    static float Num(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
    }

    static iTween Launch(GameObject target, Kind kind, Hashtable args, Vector3 from, Vector3 to)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.to = to;
        tween.time = Num(args, "time", 1f);
        // Only "loop" repeats here. iTween's "pingPong" type, like any other value, plays once.
        tween.loop = (args["loopType"] as string) == "loop";
        return tween;
    }

    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        var angles = target.transform.eulerAngles;
        Launch(target, Kind.ShakeRotation, args, angles, angles).amount = new Vector3(Num(args, "x", 0), Num(args, "y", 0), Num(args, "z", 0));
    }

    public static void MoveFrom(GameObject target, Hashtable args)
    {
        var p = target.transform.position;
        var start = new Vector3(Num(args, "x", p.x), Num(args, "y", p.y), Num(args, "z", p.z));
        target.transform.position = start;
        Launch(target, Kind.MoveFrom, args, start, p);
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Launch(target, Kind.MoveTo, Hash("time", time), target.transform.position, position);
    }

    public static void PunchScale(GameObject target, Vector3 amount, float time)
    {
        var s = target.transform.localScale;
        Launch(target, Kind.PunchScale, Hash("time", time), s, s).amount = amount;
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        var s = target.transform.localScale;
        var start = new Vector3(Num(args, "x", s.x), Num(args, "y", s.y), Num(args, "z", s.z));
        target.transform.localScale = start;
        Launch(target, Kind.ScaleFrom, args, start, s);
    }

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(elapsed / time);
        float fade = 1f - t;
        switch (kind)
        {
            case Kind.ShakeRotation:
                transform.eulerAngles = t < 1f ? from + new Vector3(amount.x * Random.Range(-1f, 1f), amount.y * Random.Range(-1f, 1f), amount.z * Random.Range(-1f, 1f)) * fade : from;
                break;
            case Kind.MoveFrom:
            case Kind.MoveTo:
                // Moves and scales run linearly here. iTween eases them by default unless an
                // easetype is given.
                transform.position = Vector3.Lerp(from, to, t);
                break;
            case Kind.PunchScale:
                transform.localScale = from + amount * (Mathf.Sin(t * 4f * Mathf.PI) * fade);
                break;
            case Kind.ScaleFrom:
                transform.localScale = Vector3.Lerp(from, to, t);
                break;
        }
        if (t < 1f) return;
        if (loop) elapsed = 0f;
        else Destroy(this);
    }
}
