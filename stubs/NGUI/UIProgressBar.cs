// Stands in for NGUI's UIProgressBar: a bar whose value runs from 0 to 1. Nothing is drawn; the value is
// kept.
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    [SerializeField] protected float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}
