// Stand-in for the NGUI UI kit's UILabel (no Unity here): a text widget; its size follows the text when the overflow mode says so.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    // Inline markup of the kit: [rrggbb], [rrggbbaa], [-], [b] [i] [u] [s] [sub] [sup] [c] and [url=..], with closers.
    static readonly Regex Markup = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[biusc]|/?sub|/?sup|url=[^\]]*|/url)\]");

    string mText = "";
    int mFontSize = 16;
    Overflow mOverflow = Overflow.ShrinkContent;
    int mSpacingX = 0;
    int mSpacingY = 0;

    public Color effectColor = Color.black;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Font trueTypeFont;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            UpdateSize();
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            mFontSize = value < 0 ? 0 : value;
            UpdateSize();
        }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set
        {
            mOverflow = value;
            UpdateSize();
        }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set
        {
            mSpacingX = value;
            UpdateSize();
        }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set
        {
            mSpacingY = value;
            UpdateSize();
        }
    }

    public override int width
    {
        get { return mWidth; }
        set
        {
            base.width = value;
            if (mOverflow == Overflow.ResizeHeight) UpdateSize();
        }
    }

    // Text as shown, markup removed.
    string printedText
    {
        get { return Markup.Replace(mText, ""); }
    }

    // Rough glyph advance: narrow for ASCII, full width for everything else.
    float Advance(char c)
    {
        return (c < 128 ? mFontSize * 0.5f : mFontSize) + mSpacingX;
    }

    int LineHeight
    {
        get { return mFontSize + mSpacingY; }
    }

    void UpdateSize()
    {
        if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
        string[] lines = printedText.Replace("\r", "").Split('\n');
        if (mOverflow == Overflow.ResizeFreely)
        {
            float widest = 0f;
            foreach (string line in lines)
            {
                float w = 0f;
                foreach (char c in line) w += Advance(c);
                if (w > widest) widest = w;
            }
            mWidth = Mathf.Max(2, Mathf.CeilToInt(widest));
            mHeight = Mathf.Max(2, lines.Length * LineHeight - mSpacingY);
            return;
        }
        // ResizeHeight: wrap each line at the current width and count the rows.
        int rows = 0;
        foreach (string line in lines)
        {
            int r = 1;
            float x = 0f;
            foreach (char c in line)
            {
                float a = Advance(c);
                if (x > 0f && x + a > mWidth)
                {
                    r++;
                    x = 0f;
                }
                x += a;
            }
            rows += r;
        }
        mHeight = Mathf.Max(2, rows * LineHeight - mSpacingY);
    }
}
