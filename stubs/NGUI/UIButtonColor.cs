// Stands in for NGUI's UIButtonColor: a control with a visual state (normal, hover, pressed, disabled).
// Nothing is drawn; the state is kept.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    [SerializeField] private State mState = State.Normal;

    public State state
    {
        get { return mState; }
        set { SetState(value); }
    }

    public virtual void SetState(State value)
    {
        mState = value;
    }
}
