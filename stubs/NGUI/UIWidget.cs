// Stands in for NGUI's UIWidget: a rectangle with size, pivot, color and depth. Nothing is drawn; the
// values are kept so that the game code and the layout (UIGrid, UITable, NGUIMath) can read them.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public virtual int width
    {
        get { return mWidth; }
        set { mWidth = value < 2 ? 2 : value; }
    }

    public virtual int height
    {
        get { return mHeight; }
        set { mHeight = value < 2 ? 2 : value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    public Vector2 localSize
    {
        get { return new Vector2(width, height); }
    }

    /// <summary>
    /// The pivot as a fraction of the size: (0,1) is top-left, (0.5,0.5) the center.
    /// </summary>
    public Vector2 pivotOffset
    {
        get
        {
            float x = 0.5f;
            float y = 0.5f;
            if (mPivot == Pivot.TopLeft || mPivot == Pivot.Left || mPivot == Pivot.BottomLeft)
            {
                x = 0f;
            }
            else if (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight)
            {
                x = 1f;
            }
            if (mPivot == Pivot.TopLeft || mPivot == Pivot.Top || mPivot == Pivot.TopRight)
            {
                y = 1f;
            }
            else if (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight)
            {
                y = 0f;
            }
            return new Vector2(x, y);
        }
    }

    /// <summary>
    /// The lower-left and upper-right corners in the widget's own space.
    /// </summary>
    public void GetLocalCorners(out Vector3 min, out Vector3 max)
    {
        Vector2 po = pivotOffset;
        float x0 = -po.x * width;
        float y0 = -po.y * height;
        min = new Vector3(x0, y0, 0f);
        max = new Vector3(x0 + width, y0 + height, 0f);
    }

    /// <summary>
    /// The widget's rectangle in its own space.
    /// </summary>
    public Bounds CalculateBounds()
    {
        Vector3 min;
        Vector3 max;
        GetLocalCorners(out min, out max);
        return new Bounds((min + max) * 0.5f, max - min);
    }

    /// <summary>
    /// Snaps the position to whole pixels and keeps the scale at a whole number.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        transform.localPosition = pos;

        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(WholeScale(scale.x), WholeScale(scale.y), 1f);
    }

    private static float WholeScale(float s)
    {
        float r = Mathf.Round(Mathf.Abs(s));
        if (r < 1f)
        {
            r = 1f;
        }
        return s < 0f ? -r : r;
    }
}
