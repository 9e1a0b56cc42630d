// Stand-in for the iTween tweening library (no Unity here): MoveTo, ScaleTo and FadeTo run as a component on the target that eases the value over "time" after "delay", then sends "oncomplete".
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutCubic, easeInOutQuint, easeOutExpo }

    public enum LoopType { none, loop, pingPong }

    private enum Kind { Move, Scale, Fade }

    private Kind kind;
    private Hashtable args;
    private float duration;
    private float delay;
    private EaseType ease;
    private LoopType loop;
    private bool local;
    private float elapsed;
    private bool running;
    private bool forward = true;

    private Vector3 from, to;
    private List<Graphic> graphics;
    private List<float> fadeFrom;
    private float fadeTo;

    // Key/value pairs into a Hashtable; keys are kept in lower case, since the callers write
    // both "easeType" and "easetype".
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween.Hash needs an even number of arguments");
            return null;
        }
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Move, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Scale, args);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Fade, args);
    }

    private static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (target == null || args == null)
        {
            return;
        }
        var clean = new Hashtable();
        foreach (DictionaryEntry e in args)
        {
            clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
        }
        // A new tween of the same kind replaces the running one on that object.
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.kind == kind && old.args != null)
            {
                old.args = null;
                old.running = false;
                Destroy(old);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.Setup(kind, clean);
    }

    private void Setup(Kind kind, Hashtable a)
    {
        this.kind = kind;
        args = a;
        duration = a.Contains("time") ? ToFloat(a["time"]) : 1f;
        delay = a.Contains("delay") ? ToFloat(a["delay"]) : 0f;
        ease = a.Contains("easetype") ? ToEase(a["easetype"]) : EaseType.easeOutExpo;
        loop = a.Contains("looptype") ? ToLoop(a["looptype"]) : LoopType.none;
        local = a.Contains("islocal") && Convert.ToBoolean(a["islocal"]);
        if (kind == Kind.Move && a.Contains("localposition"))
        {
            local = true;
        }
        if (delay <= 0f)
        {
            Begin();
        }
    }

    // Start values are read when the tween begins, after its delay.
    private void Begin()
    {
        running = true;
        Transform t = transform;
        if (kind == Kind.Move)
        {
            from = local ? t.localPosition : t.position;
            to = from;
            object target = args.Contains("localposition") ? args["localposition"] : args["position"];
            if (target is Vector3)
            {
                to = (Vector3)target;
            }
            else if (target is Vector2)
            {
                Vector2 v = (Vector2)target;
                to = new Vector3(v.x, v.y, from.z);
            }
            else if (target is Transform)
            {
                to = local ? ((Transform)target).localPosition : ((Transform)target).position;
            }
            to = ApplyAxes(to);
        }
        else if (kind == Kind.Scale)
        {
            from = t.localScale;
            to = from;
            object target = args["scale"];
            if (target is Vector3)
            {
                to = (Vector3)target;
            }
            else if (target is Transform)
            {
                to = ((Transform)target).localScale;
            }
            to = ApplyAxes(to);
        }
        else
        {
            fadeTo = args.Contains("amount") ? ToFloat(args["amount"]) : args.Contains("alpha") ? ToFloat(args["alpha"]) : 0f;
            // Real iTween's FadeTo fades the colour alpha of renderer materials. This stub instead
            // fades every UI Graphic under the target, inactive children included, taking their
            // starting alphas only when the tween begins after its delay.
            graphics = new List<Graphic>(GetComponentsInChildren<Graphic>(true));
            fadeFrom = new List<float>();
            foreach (Graphic g in graphics)
            {
                fadeFrom.Add(g.color.a);
            }
        }
        if (duration <= 0f)
        {
            Apply(1f);
            Finish();
        }
    }

    private Vector3 ApplyAxes(Vector3 v)
    {
        if (args.Contains("x")) v.x = ToFloat(args["x"]);
        if (args.Contains("y")) v.y = ToFloat(args["y"]);
        if (args.Contains("z")) v.z = ToFloat(args["z"]);
        return v;
    }

    private void Update()
    {
        if (args == null)
        {
            return;
        }
        elapsed += Time.deltaTime;
        if (!running)
        {
            if (elapsed < delay)
            {
                return;
            }
            elapsed -= delay;
            Begin();
            if (args == null)
            {
                return;
            }
        }
        float p = Mathf.Clamp01(elapsed / duration);
        Apply(forward ? p : 1f - p);
        if (p < 1f)
        {
            return;
        }
        if (loop == LoopType.none)
        {
            Finish();
            return;
        }
        elapsed -= duration;
        if (loop == LoopType.pingPong)
        {
            forward = !forward;
        }
    }

    private void Apply(float p)
    {
        float k = Ease(ease, p);
        if (kind == Kind.Move)
        {
            Vector3 v = Vector3.LerpUnclamped(from, to, k);
            if (local)
            {
                transform.localPosition = v;
            }
            else
            {
                transform.position = v;
            }
        }
        else if (kind == Kind.Scale)
        {
            transform.localScale = Vector3.LerpUnclamped(from, to, k);
        }
        else
        {
            for (int i = 0; i < graphics.Count; i++)
            {
                if (graphics[i] == null)
                {
                    continue;
                }
                Color c = graphics[i].color;
                c.a = fadeFrom[i] + (fadeTo - fadeFrom[i]) * k;
                graphics[i].color = c;
            }
        }
    }

    private void Finish()
    {
        Hashtable a = args;
        args = null;
        running = false;
        Destroy(this);
        if (a.Contains("oncomplete"))
        {
            GameObject receiver = a["oncompletetarget"] as GameObject;
            if (receiver == null)
            {
                receiver = gameObject;
            }
            string method = a["oncomplete"].ToString();
            if (a.Contains("oncompleteparams"))
            {
                receiver.SendMessage(method, a["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    private static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.linear:
                return t;
            case EaseType.easeInOutCubic:
                return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(2f - 2f * t, 3f) / 2f;
            case EaseType.easeInOutQuint:
                return t < 0.5f ? 16f * t * t * t * t * t : 1f - Mathf.Pow(2f - 2f * t, 5f) / 2f;
            default:
                return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
        }
    }

    private static float ToFloat(object v)
    {
        return Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture);
    }

    private static EaseType ToEase(object v)
    {
        if (v is EaseType)
        {
            return (EaseType)v;
        }
        EaseType e;
        return Enum.TryParse(v.ToString(), true, out e) ? e : EaseType.linear;
    }

    private static LoopType ToLoop(object v)
    {
        if (v is LoopType)
        {
            return (LoopType)v;
        }
        LoopType l;
        return Enum.TryParse(v.ToString(), true, out l) ? l : LoopType.none;
    }
}
