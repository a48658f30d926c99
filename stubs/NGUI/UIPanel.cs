// Stands in for NGUI's UIPanel: the area its widgets are drawn in, with depth, alpha, render queue and an
// optional clipping rectangle that scroll views move. Nothing is drawn; the values are kept.
using UnityEngine;

public class UIPanel : UIRect
{
    public enum Clipping
    {
        None,
        SoftClip,
    }

    public int startingRenderQueue = 3000;

    [SerializeField] private float mAlpha = 1f;
    [SerializeField] private int mDepth = 0;
    [SerializeField] private Clipping mClipping = Clipping.None;
    [SerializeField] private Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] private Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    /// <summary>
    /// Center (x, y) and size (z, w) of the clipping rectangle, before the clip offset.
    /// </summary>
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }

    /// <summary>
    /// Size of the visible area: the clipping rectangle when clipped, else the screen.
    /// </summary>
    public Vector2 GetViewSize()
    {
        if (mClipping != Clipping.None)
        {
            return new Vector2(mClipRange.z, mClipRange.w);
        }
        return new Vector2(Screen.width, Screen.height);
    }
}
