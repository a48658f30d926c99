// Stands in for NGUI's UIInput: a text field. The player program types into it by setting value; the
// label shows the value, or the default text while the value is empty. A change of the value runs the
// handlers of onChange; Submit (the keyboard's enter or done) runs those of onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] private string mValue = string.Empty;
    [SerializeField] private string mDefaultText = string.Empty;
    [System.NonSerialized] private int mCursorPosition;
    [System.NonSerialized] private bool mSelected;

    public string value
    {
        get { return mValue; }
        set
        {
            string before = mValue;
            mValue = value ?? string.Empty;
            if (mCursorPosition > mValue.Length)
            {
                mCursorPosition = mValue.Length;
            }
            UpdateLabel();
            if (mValue != before)
            {
                EventDelegate.Execute(onChange);
            }
        }
    }

    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value ?? string.Empty;
            UpdateLabel();
        }
    }

    public int cursorPosition
    {
        get { return mSelected ? mCursorPosition : mValue.Length; }
        set { mCursorPosition = Mathf.Clamp(value, 0, mValue.Length); }
    }

    public bool isSelected
    {
        get { return mSelected; }
        set { mSelected = value; }
    }

    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }

    void Start()
    {
        UpdateLabel();
    }

    private void UpdateLabel()
    {
        if (label != null)
        {
            label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
        }
    }
}
