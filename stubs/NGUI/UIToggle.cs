// Stands in for NGUI's UIToggle: a check box or tab. A tap (OnClick) flips it; toggles sharing a group
// number other than 0 are exclusive, and one of the group stays on. UIToggledObjects on the same object
// follow its value, and each change of the value (the starting one too) runs the handlers of onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    private static readonly List<UIToggle> list = new List<UIToggle>();

    public int group = 0;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [System.NonSerialized] private bool mIsActive = true;
    [System.NonSerialized] private bool mStarted = false;

    /// <summary>
    /// Whether the toggle is on. Before Start it reads and writes the starting value.
    /// </summary>
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
            }
            else
            {
                Set(value);
            }
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        if (mStarted)
        {
            return;
        }
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive, true);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        Set(state, false);
    }

    private void Set(bool state, bool force)
    {
        if (mIsActive == state)
        {
            return;
        }
        if (!state && !force && !optionCanBeNone && group != 0 && !OtherActiveInGroup())
        {
            // The last one on in a group stays on.
            return;
        }
        mIsActive = state;
        if (state && group != 0)
        {
            foreach (UIToggle other in list.ToArray())
            {
                if (other != this && other.group == group && other.mStarted)
                {
                    other.Set(false, true);
                }
            }
        }
        UIToggledObjects toggled = GetComponent<UIToggledObjects>();
        if (toggled != null)
        {
            toggled.Toggle(state);
        }
        EventDelegate.Execute(onChange);
    }

    private bool OtherActiveInGroup()
    {
        foreach (UIToggle other in list)
        {
            if (other != this && other.group == group && other.value)
            {
                return true;
            }
        }
        return false;
    }
}
