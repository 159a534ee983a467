// Stand-in for the iTween tween plug-in (not here): MoveTo, ScaleTo, RotateTo, RotateBy and Stop
// with the keys the scripts pass. A tween is a component of its object that changes it frame by
// frame, ends on its target and then calls onComplete on its target object. Every ease is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// iTween defines many more ease types; only these three exist here.
    /// </summary>
    public enum EaseType
    {
        linear,
        easeInOutCirc,
        easeInOutBounce
    }

    /// <summary>
    /// iTween's LoopType also has none and loop; only pingPong is defined and checked here.
    /// </summary>
    public enum LoopType
    {
        pingPong
    }

    string type;
    Hashtable args;
    bool by, local, running, stopped;
    float time, delay, elapsed;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        // An odd trailing argument is dropped here without a message, while iTween's Hash logs an
        // error and returns null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args, false);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", args, false);
    }

    /// <summary>
    /// The amounts are whole turns, as in iTween.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", args, true);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>())
        {
            tween.stopped = true;
            Destroy(tween);
        }
    }

    static void Launch(GameObject target, string type, Hashtable args, bool by)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.type = type;
        tween.args = args;
        tween.by = by;
        tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
        tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
    }

    Vector3 Value
    {
        get
        {
            if (type == "move")
            {
                return local ? transform.localPosition : transform.position;
            }
            if (type == "scale")
            {
                return transform.localScale;
            }
            return local ? transform.localRotation.eulerAngles : transform.rotation.eulerAngles;
        }
        set
        {
            if (type == "move" && local)
            {
                transform.localPosition = value;
            }
            else if (type == "move")
            {
                transform.position = value;
            }
            else if (type == "scale")
            {
                transform.localScale = value;
            }
            else if (local)
            {
                transform.localRotation = new Quaternion(value);
            }
            else
            {
                transform.rotation = new Quaternion(value);
            }
        }
    }

    void Begin()
    {
        running = true;
        foreach (iTween other in gameObject.components.OfType<iTween>().Where(t => t != this && t.type == type && t.running && !t.stopped))
        {
            other.stopped = true;
            Destroy(other);
        }
        from = Value;
        Vector3 amount = by ? new Vector3(0, 0, 0) : from;
        string whole = type == "move" ? "position" : type == "scale" ? "scale" : "rotation";
        if (args.ContainsKey(whole))
        {
            amount = (Vector3)args[whole];
        }
        amount.x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : amount.x;
        amount.y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : amount.y;
        amount.z = args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : amount.z;
        to = by ? from + amount * 360 : amount;
        if (args.ContainsKey("speed"))
        {
            time = Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]);
        }
    }

    void Update()
    {
        if (stopped)
        {
            return;
        }
        if (!running && delay > 0.0001f)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!running)
        {
            Begin();
        }
        elapsed += Time.deltaTime;
        if (elapsed < time - 0.0001f)
        {
            Value = Vector3.Lerp(from, to, elapsed / time);
            return;
        }
        Value = to;
        if (args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong)
        {
            to = from;
            from = Value;
            elapsed = 0;
            return;
        }
        stopped = true;
        Destroy(this);
        if (args.ContainsKey("oncomplete"))
        {
            Engine.SendMessage(args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject, (string)args["oncomplete"]);
        }
    }
}
