// Stands in for NGUI's UITable: lays its active children out in their order under the table, each
// taking the room its widgets need (NGUIMath bounds) plus padding, columns to a row (0: one row),
// rows going down (or up).
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;

    [System.NonSerialized] private bool mReposition = false;

    /// <summary>
    /// Set to lay the children out on the next frame.
    /// </summary>
    public bool repositionNow
    {
        get { return mReposition; }
        set { mReposition = value; }
    }

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (mReposition)
        {
            Reposition();
        }
    }

    /// <summary>
    /// The active children, in their order under the table.
    /// </summary>
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        return list;
    }

    public void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        int count = children.Count;
        if (count == 0)
        {
            return;
        }
        int cols = columns > 0 ? columns : count;
        int rows = (count + cols - 1) / cols;

        Bounds[] bounds = new Bounds[count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < count; i++)
        {
            Transform t = children[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, t);
            Vector3 scale = t.localScale;
            b = new Bounds(Vector3.Scale(b.center, scale), Vector3.Scale(b.size, scale));
            bounds[i] = b;
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.size.y);
        }

        float y = 0f;
        for (int row = 0; row < rows; row++)
        {
            float x = 0f;
            for (int col = 0; col < cols; col++)
            {
                int i = row * cols + col;
                if (i >= count)
                {
                    break;
                }
                Bounds b = bounds[i];
                Transform t = children[i];
                Vector3 pos = t.localPosition;
                // Each child's left edge goes to x and its top (bottom when going up) to y.
                pos.x = x + padding.x - b.min.x;
                if (direction == Direction.Down)
                {
                    pos.y = -y - padding.y - b.max.y;
                }
                else
                {
                    pos.y = y + padding.y - b.min.y;
                }
                t.localPosition = pos;
                x += colWidth[col] + padding.x * 2f;
            }
            y += rowHeight[row] + padding.y * 2f;
        }
    }
}
