// Stands in for NGUI's UISpriteAnimation: plays the sprites of the atlas whose names start with
// namePrefix, in name order, on the UISprite of the same object, framesPerSecond frames a second on the
// frame loop; without loop it stops on the last frame.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] protected int mFPS = 30;
    [SerializeField] protected string mPrefix = string.Empty;
    [SerializeField] protected bool mLoop = true;

    [System.NonSerialized] protected UISprite mSprite;
    [System.NonSerialized] protected float mDelta = 0f;
    [System.NonSerialized] protected int mIndex = 0;
    [System.NonSerialized] protected bool mActive = true;
    [System.NonSerialized] protected List<string> mSpriteNames = new List<string>();

    /// <summary>
    /// Number of frames of the animation.
    /// </summary>
    public int frames
    {
        get { return mSpriteNames.Count; }
    }

    public int framesPerSecond
    {
        get { return mFPS; }
        set { mFPS = value; }
    }

    public string namePrefix
    {
        get { return mPrefix; }
        set
        {
            if (mPrefix != value)
            {
                mPrefix = value;
                RebuildSpriteList();
            }
        }
    }

    public bool loop
    {
        get { return mLoop; }
        set { mLoop = value; }
    }

    public bool isPlaying
    {
        get { return mActive; }
    }

    protected virtual void Start()
    {
        RebuildSpriteList();
    }

    protected virtual void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0)
        {
            return;
        }
        mDelta += Time.deltaTime;
        float rate = 1f / mFPS;
        while (rate < mDelta)
        {
            mDelta = rate > 0f ? mDelta - rate : 0f;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = mLoop;
            }
            if (mActive)
            {
                mSprite.spriteName = mSpriteNames[mIndex];
            }
        }
    }

    /// <summary>
    /// Reads the frames again from the atlas of the sprite.
    /// </summary>
    public void RebuildSpriteList()
    {
        if (mSprite == null)
        {
            mSprite = GetComponent<UISprite>();
        }
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
        {
            mSpriteNames.AddRange(mSprite.atlas.GetListOfSprites(mPrefix));
        }
    }

    /// <summary>
    /// Starts the animation again from its first frame.
    /// </summary>
    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        if (mSprite != null && mSpriteNames.Count > 0)
        {
            mSprite.spriteName = mSpriteNames[mIndex];
        }
    }
}
