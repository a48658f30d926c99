// Stands in for NGUI's UITweener: a component that runs a value from its start to its end over duration
// seconds on the frame loop (forward) or back (reverse), then switches itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float delay = 0f;

    [System.NonSerialized] protected bool mForward = true;
    [System.NonSerialized] protected float mFactor = 0f;
    [System.NonSerialized] protected bool mStarted = false;
    [System.NonSerialized] protected float mStartTime = 0f;

    /// <summary>
    /// How far the tween is, 0 at the start and 1 at the end.
    /// </summary>
    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    /// <summary>
    /// Change of the factor per second, negative when playing in reverse.
    /// </summary>
    protected float amountPerDelta
    {
        get
        {
            float amount = duration > 0f ? 1f / duration : 1000f;
            return mForward ? amount : -amount;
        }
    }

    protected virtual void Update()
    {
        float delta = Time.deltaTime;
        float time = Time.time;
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime)
        {
            return;
        }
        mFactor += amountPerDelta * delta;
        if (mFactor >= 1f || mFactor <= 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            return;
        }
        Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(Mathf.Clamp01(factor), isFinished);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>
    /// Runs the tween toward its end (forward) or its start, from where it is now.
    /// </summary>
    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
        Update();
    }

    /// <summary>
    /// Puts the value back at the start of the current direction.
    /// </summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mForward ? 0f : 1f;
        Sample(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}
