// Stands in for NGUI's UIBasicSprite: the common base of UISprite and UI2DSprite, with a fill amount.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    [SerializeField] protected float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}
