// Stands in for NGUI's UI2DSprite: a widget showing a Unity Sprite; keeps the sprite and takes its size
// when made pixel-perfect.
using UnityEngine;

public class UI2DSprite : UIBasicSprite
{
    [SerializeField] private Sprite mSprite;

    public Sprite sprite2D
    {
        get { return mSprite; }
        set { mSprite = value; }
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mSprite != null)
        {
            Rect r = mSprite.rect;
            width = Mathf.RoundToInt(r.width);
            height = Mathf.RoundToInt(r.height);
        }
    }
}
