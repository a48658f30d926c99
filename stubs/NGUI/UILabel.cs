// Stands in for NGUI's UILabel: a widget showing text. It keeps the text and its settings; the printed
// size comes from NGUIText's measuring rule, and a label that resizes to its text takes that size.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    [SerializeField] private string mText = string.Empty;
    [SerializeField] private int mFontSize = 16;
    [SerializeField] private UnityEngine.Object mTrueTypeFont; // the font asset; kept, not read
    [SerializeField] private Effect mEffectStyle = Effect.None;
    [SerializeField] private Color mEffectColor = Color.black;
    [SerializeField] private Vector2 mEffectDistance = new Vector2(1f, 1f);
    [SerializeField] private Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] private bool mApplyGradient = false;
    [SerializeField] private int mMaxLineCount = 0;
    [SerializeField] private float mSpacingY = 0f;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? string.Empty;
            ApplyOverflow();
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            mFontSize = value;
            ApplyOverflow();
        }
    }

    public UnityEngine.Object trueTypeFont
    {
        get { return mTrueTypeFont; }
        set { mTrueTypeFont = value; }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    public Vector2 effectDistance
    {
        get { return mEffectDistance; }
        set { mEffectDistance = value; }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set
        {
            mOverflow = value;
            ApplyOverflow();
        }
    }

    public bool applyGradient
    {
        get { return mApplyGradient; }
        set { mApplyGradient = value; }
    }

    /// <summary>
    /// Size of the text as printed: wrapped at the label's width unless the label resizes freely.
    /// </summary>
    public Vector2 printedSize
    {
        get
        {
            string printed = mText;
            UpdateNGUIText();
            if (mOverflow != Overflow.ResizeFreely)
            {
                NGUIText.WrapText(mText, out printed, true);
            }
            return NGUIText.CalculatePrintedSize(printed);
        }
    }

    /// <summary>
    /// Puts this label's settings into NGUIText, so its measuring matches the label.
    /// </summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.finalSize = mFontSize;
        NGUIText.dynamicFont = mTrueTypeFont;
        NGUIText.spacingY = mSpacingY;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.regionWidth = mOverflow == Overflow.ResizeFreely ? 1000000f : mWidth;
        NGUIText.regionHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000f : mHeight;
    }

    private void ApplyOverflow()
    {
        if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight)
        {
            return;
        }
        Vector2 size = printedSize;
        if (mOverflow == Overflow.ResizeFreely)
        {
            mWidth = Mathf.Max(2, Mathf.CeilToInt(size.x));
        }
        mHeight = Mathf.Max(2, Mathf.CeilToInt(size.y));
    }
}
