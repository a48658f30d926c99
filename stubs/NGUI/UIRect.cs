// Stands in for NGUI's UIRect: the base of widgets and panels; finds the rectangle it sits in.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>
    /// The nearest UIRect on a parent object, or null at the top.
    /// </summary>
    public UIRect parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                UIRect rect = t.GetComponent<UIRect>();
                if (rect != null)
                {
                    return rect;
                }
            }
            return null;
        }
    }

    public abstract float alpha { get; set; }
}
