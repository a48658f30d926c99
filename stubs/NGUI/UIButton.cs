// Stands in for NGUI's UIButton: a button that can be switched off (its collider then takes no taps,
// see UICamera.Click) and that shows its normal sprite on its own sprite in the normal state. A tap on
// an enabled button runs the handlers of onClick.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    [SerializeField] private string mNormalSprite;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>
    /// Whether the button takes taps: the component is enabled and its collider, if it has one, too.
    /// </summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled)
            {
                return false;
            }
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value)
            {
                return;
            }
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
            }
            else
            {
                enabled = value;
            }
            SetState(value ? State.Normal : State.Disabled);
        }
    }

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (state == State.Normal)
            {
                ShowNormalSprite();
            }
        }
    }

    void OnClick()
    {
        if (isEnabled)
        {
            EventDelegate.Execute(onClick);
        }
    }

    public override void SetState(State value)
    {
        base.SetState(value);
        if (value == State.Normal)
        {
            ShowNormalSprite();
        }
    }

    private void ShowNormalSprite()
    {
        if (string.IsNullOrEmpty(mNormalSprite))
        {
            return;
        }
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.spriteName = mNormalSprite;
        }
    }
}
