// Stand-in for the NGUI UI kit's UIToggle (no Unity here): an on/off switch; switches sharing a non-zero group allow only one on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> all = new List<UIToggle>();

    // The toggle whose onChange list is running.
    public static UIToggle current;

    public int group = 0;
    public bool startsActive = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { Set(value, true); }
    }

    protected virtual void OnEnable()
    {
        if (!all.Contains(this)) all.Add(this);
    }

    protected virtual void OnDisable()
    {
        all.Remove(this);
    }

    protected virtual void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive, true);
    }

    // A click turns the toggle over; a grouped toggle that is on stays on.
    public void OnClick()
    {
        if (!enabled) return;
        if (group != 0 && value) return;
        value = !value;
    }

    public void Set(bool state, bool notify)
    {
        if (!mStarted)
        {
            // Before Start only the starting state is recorded; Start applies it.
            startsActive = state;
            return;
        }
        if (mIsActive == state) return;
        if (state && group != 0)
        {
            foreach (UIToggle t in all.ToArray())
            {
                if (t != this && t.group == group && t.mStarted && t.mIsActive) t.Set(false, notify);
            }
        }
        mIsActive = state;
        if (notify && onChange.Count > 0)
        {
            UIToggle before = current;
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = before;
            }
        }
    }
}
