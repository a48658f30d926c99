// Stands in for NGUI's NGUITools: adding a sprite to an object.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// Adds a child object "Sprite" under the parent, on its layer, holding a UISprite of the atlas and
    /// sprite name, drawn above the widgets already under the parent.
    /// </summary>
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        GameObject child = new GameObject("Sprite");
        child.layer = go.layer;
        Transform t = child.transform;
        t.parent = go.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;

        UISprite sprite = child.AddComponent<UISprite>();
        sprite.depth = CalculateNextDepth(go);
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>
    /// One more than the highest depth of the widgets under the object, or 0 when there are none.
    /// </summary>
    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
        {
            depth = Mathf.Max(depth, w.depth);
        }
        return depth + 1;
    }
}
