// Stands in for NGUI's NGUIMath: the bounds of the widgets under a transform.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>
    /// The box around every active widget under the transform (itself included), in world space.
    /// </summary>
    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        return CalculateWidgetBounds(trans, null);
    }

    /// <summary>
    /// The box around every active widget under content (itself included), in the space of relativeTo.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateWidgetBounds(content, relativeTo);
    }

    private static Bounds CalculateWidgetBounds(Transform content, Transform relativeTo)
    {
        if (content == null)
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }
        UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
        bool found = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            if (!w.enabled)
            {
                continue;
            }
            Vector3 min;
            Vector3 max;
            w.GetLocalCorners(out min, out max);
            Vector3[] corners =
            {
                new Vector3(min.x, min.y, 0f),
                new Vector3(min.x, max.y, 0f),
                new Vector3(max.x, max.y, 0f),
                new Vector3(max.x, min.y, 0f),
            };
            foreach (Vector3 corner in corners)
            {
                Vector3 p = w.transform.TransformPoint(corner);
                if (relativeTo != null)
                {
                    p = relativeTo.InverseTransformPoint(p);
                }
                if (!found)
                {
                    b = new Bounds(p, Vector3.zero);
                    found = true;
                }
                else
                {
                    b.Encapsulate(p);
                }
            }
        }
        if (!found && relativeTo != null)
        {
            b = new Bounds(relativeTo.InverseTransformPoint(content.position), Vector3.zero);
        }
        else if (!found)
        {
            b = new Bounds(content.position, Vector3.zero);
        }
        return b;
    }
}
