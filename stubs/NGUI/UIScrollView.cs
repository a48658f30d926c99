// Stands in for NGUI's UIScrollView: moves its content (this object, under a clipping UIPanel) inside
// the panel's view, moving the panel's clip offset the other way so the view stays put. There is no
// pointer or momentum here: Scroll moves at once by a share of the view, and a released press pulls the
// content back inside the view.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    public Movement movement = Movement.Horizontal;
    public bool restrictWithinPanel = true;

    /// <summary>
    /// Share of the view that one unit of Scroll moves the content.
    /// </summary>
    public float scrollWheelFactor = 0.25f;

    [System.NonSerialized] private UIPanel mPanel;
    [System.NonSerialized] private bool mStartKept;
    [System.NonSerialized] private Vector3 mStartPosition;
    [System.NonSerialized] private Vector2 mStartClipOffset;
    [System.NonSerialized] private bool mPressed;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    public bool isDragging
    {
        get { return mPressed; }
    }

    void Awake()
    {
        KeepStart();
    }

    private void KeepStart()
    {
        if (mStartKept)
        {
            return;
        }
        mStartKept = true;
        mStartPosition = transform.localPosition;
        mStartClipOffset = panel != null ? panel.clipOffset : Vector2.zero;
    }

    /// <summary>
    /// Moves the content back to where it started, its top-left in view.
    /// </summary>
    public void ResetPosition()
    {
        KeepStart();
        transform.localPosition = mStartPosition;
        if (panel != null)
        {
            panel.clipOffset = mStartClipOffset;
        }
    }

    /// <summary>
    /// Brings the position back inside the content after the content changed.
    /// </summary>
    public void UpdatePosition()
    {
        if (!mPressed)
        {
            RestrictWithinBounds();
        }
    }

    /// <summary>
    /// Moves the content by the offset, in the panel's space.
    /// </summary>
    public void MoveRelative(Vector3 relative)
    {
        KeepStart();
        transform.localPosition += relative;
        if (panel != null)
        {
            Vector2 co = panel.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            panel.clipOffset = co;
        }
    }

    /// <summary>
    /// Wheel scrolling: a positive delta moves the content up (vertical) or left (horizontal) by
    /// delta * scrollWheelFactor of the view, kept inside the content.
    /// </summary>
    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || delta == 0f)
        {
            return;
        }
        Vector2 view = panel != null ? panel.GetViewSize() : new Vector2(Screen.width, Screen.height);
        Vector3 offset = Vector3.zero;
        if (movement == Movement.Vertical)
        {
            offset.y = delta * scrollWheelFactor * view.y;
        }
        else
        {
            offset.x = -delta * scrollWheelFactor * view.x;
        }
        MoveRelative(offset);
        RestrictWithinBounds();
    }

    /// <summary>
    /// A press on the content starts a drag; its release pulls the content back inside the view.
    /// </summary>
    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (!pressed && restrictWithinPanel)
        {
            RestrictWithinBounds();
        }
    }

    /// <summary>
    /// Moves the content so that it covers the view where it can: content smaller than the view sits
    /// at the view's top-left.
    /// </summary>
    public void RestrictWithinBounds()
    {
        UIPanel p = panel;
        if (p == null || p.clipping == UIPanel.Clipping.None)
        {
            return;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
        Vector4 clip = p.baseClipRegion;
        Vector2 co = p.clipOffset;
        // The view in the content's space.
        float viewMinX = clip.x + co.x - clip.z * 0.5f;
        float viewMaxX = clip.x + co.x + clip.z * 0.5f;
        float viewMinY = clip.y + co.y - clip.w * 0.5f;
        float viewMaxY = clip.y + co.y + clip.w * 0.5f;

        Vector3 move = Vector3.zero;
        if (movement != Movement.Vertical)
        {
            move.x = Restrict(b.min.x, b.max.x, viewMinX, viewMaxX, true);
        }
        if (movement != Movement.Horizontal)
        {
            move.y = Restrict(b.min.y, b.max.y, viewMinY, viewMaxY, false);
        }
        if (move != Vector3.zero)
        {
            MoveRelative(move);
        }
    }

    /// <summary>
    /// How far to move content [min,max] so that it covers the view [viewMin,viewMax], or, when
    /// smaller, lines up with the view's left edge (x) or top edge (y).
    /// </summary>
    private static float Restrict(float min, float max, float viewMin, float viewMax, bool isX)
    {
        if (max - min < viewMax - viewMin)
        {
            return isX ? viewMin - min : viewMax - max;
        }
        if (min > viewMin)
        {
            return viewMin - min;
        }
        if (max < viewMax)
        {
            return viewMax - max;
        }
        return 0f;
    }
}
