using System;
using bralania.god.contentTip;

/// <summary>
/// A red point of Type that should show (IsShow) or hide.
/// </summary>
public class ContentTipEventArgs : EventArgs
{
    private ContentTipEventArgs(ContentTipType type, bool isShow)
    {
        Type = type;
        IsShow = isShow;
    }

    public static ContentTipEventArgs Create(ContentTipType type, bool isShow)
    {
        return new ContentTipEventArgs(type, isShow);
    }

    public ContentTipType Type { get; private set; }

    public bool IsShow { get; private set; }
}
