// Stands in for NGUI's NGUIText: the shared text settings and the line wrapping used by UILabel.
// Nothing is rendered, so a glyph is measured by a plain rule: a character below U+0080 is half the
// font size wide, any other (CJK and the like) the full font size; a line is the font size high.
using System;
using System.Text;
using UnityEngine;

public static class NGUIText
{
    public static UnityEngine.Object dynamicFont; // the font asset; kept, not read
    public static int fontSize = 16;
    public static int finalSize = 16;
    public static int maxLines = 0;
    public static float regionWidth = 1000000f;
    public static float regionHeight = 1000000f;
    public static float spacingX = 0f;
    public static float spacingY = 0f;
    public static bool encoding = true;

    public static float GetGlyphWidth(char ch)
    {
        return (ch < 0x80 ? finalSize * 0.5f : finalSize) + spacingX;
    }

    /// <summary>
    /// Length of an NGUI markup tag starting at index (a color "[rrggbb]"/"[rrggbbaa]", "[-]", "[b]",
    /// "[/b]", "[i]", "[/i]", "[u]", "[/u]", "[s]", "[/s]", "[c]", "[/c]", "[sub]", "[/sub]", "[sup]",
    /// "[/sup]", "[url=...]", "[/url]"), or 0 when there is none. Tags take no width.
    /// </summary>
    public static int ParseSymbol(string text, int index)
    {
        if (!encoding || index >= text.Length || text[index] != '[')
        {
            return 0;
        }
        int close = text.IndexOf(']', index);
        if (close < 0)
        {
            return 0;
        }
        string tag = text.Substring(index + 1, close - index - 1);
        switch (tag)
        {
            case "-":
            case "b":
            case "/b":
            case "i":
            case "/i":
            case "u":
            case "/u":
            case "s":
            case "/s":
            case "c":
            case "/c":
            case "sub":
            case "/sub":
            case "sup":
            case "/sup":
            case "/url":
                return tag.Length + 2;
        }
        if (tag.StartsWith("url="))
        {
            return tag.Length + 2;
        }
        if (tag.Length == 6 || tag.Length == 8)
        {
            foreach (char c in tag)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return 0;
                }
            }
            return tag.Length + 2;
        }
        return 0;
    }

    /// <summary>
    /// Size of the text when printed with the current settings, lines broken at '\n' only.
    /// </summary>
    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return Vector2.zero;
        }
        float maxWidth = 0f;
        float lineWidth = 0f;
        int lines = 1;
        for (int i = 0; i < text.Length; i++)
        {
            int skip = ParseSymbol(text, i);
            if (skip > 0)
            {
                i += skip - 1;
                continue;
            }
            char ch = text[i];
            if (ch == '\n')
            {
                maxWidth = Mathf.Max(maxWidth, lineWidth);
                lineWidth = 0f;
                lines++;
                continue;
            }
            lineWidth += GetGlyphWidth(ch);
        }
        maxWidth = Mathf.Max(maxWidth, lineWidth);
        return new Vector2(maxWidth, lines * (finalSize + spacingY) - spacingY);
    }

    /// <summary>
    /// Breaks the text into lines no wider than regionWidth, at most maxLines lines (0: no limit) that
    /// fit into regionHeight. Lines break after a space where one is on the line, else between
    /// characters; every line holds at least one character. keepCharCount
    /// is kept for the callers: a space at a break turns into the line break either way. Returns false when the text did not fit
    /// whole; finalText then holds the part that fits.
    /// </summary>
    public static bool WrapText(string text, out string finalText, bool keepCharCount)
    {
        if (string.IsNullOrEmpty(text))
        {
            finalText = string.Empty;
            return true;
        }
        float lineHeight = finalSize + spacingY;
        int lineLimit = maxLines > 0 ? maxLines : int.MaxValue;
        if (lineHeight > 0f)
        {
            int byHeight = Mathf.FloorToInt((regionHeight + spacingY) / lineHeight);
            if (byHeight < 1)
            {
                byHeight = 1;
            }
            lineLimit = Mathf.Min(lineLimit, byHeight);
        }

        StringBuilder sb = new StringBuilder();
        int lineCount = 1;
        float lineWidth = 0f;
        int lineStart = 0;
        int lastSpace = -1;
        bool fits = true;
        for (int i = 0; i < text.Length; i++)
        {
            int skip = ParseSymbol(text, i);
            if (skip > 0)
            {
                sb.Append(text, i, skip);
                i += skip - 1;
                continue;
            }
            char ch = text[i];
            if (ch == '\n')
            {
                if (lineCount == lineLimit)
                {
                    fits = false;
                    break;
                }
                sb.Append(ch);
                lineCount++;
                lineWidth = 0f;
                lineStart = sb.Length;
                lastSpace = -1;
                continue;
            }
            float w = GetGlyphWidth(ch);
            if (lineWidth + w > regionWidth && sb.Length > lineStart)
            {
                if (lineCount == lineLimit)
                {
                    fits = false;
                    break;
                }
                if (lastSpace >= lineStart)
                {
                    // The last space on the line becomes the break; the rest of the word moves down.
                    sb[lastSpace] = '\n';
                    lineStart = lastSpace + 1;
                    lineWidth = MeasureLine(sb.ToString(lineStart, sb.Length - lineStart));
                }
                else
                {
                    sb.Append('\n');
                    lineStart = sb.Length;
                    lineWidth = 0f;
                }
                lineCount++;
                lastSpace = -1;
            }
            if (ch == ' ')
            {
                lastSpace = sb.Length;
            }
            sb.Append(ch);
            lineWidth += w;
        }
        finalText = sb.ToString();
        return fits;
    }

    private static float MeasureLine(string line)
    {
        float w = 0f;
        for (int i = 0; i < line.Length; i++)
        {
            int skip = ParseSymbol(line, i);
            if (skip > 0)
            {
                i += skip - 1;
                continue;
            }
            w += GetGlyphWidth(line[i]);
        }
        return w;
    }
}
