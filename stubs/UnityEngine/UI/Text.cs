// Stand-in for the Unity engine's UnityEngine.UI.Text (no Unity here): a text label; preferred sizes are estimated from the characters and font size.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic, ILayoutElement
    {
        private static readonly Regex s_RichTag = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?[^>]*>", RegexOptions.IgnoreCase);

        protected string m_Text = "";
        private Font m_Font;
        private int m_FontSize = 14;
        /// <summary>
        /// Nothing in this stub sets these three, so the style stays Normal, rich text stays on and
        /// line spacing stays 1; Unity's Text has setters for fontStyle, supportRichText and
        /// lineSpacing.
        /// </summary>
        private FontStyle m_FontStyle = FontStyle.Normal;
        private TextAnchor m_Alignment = TextAnchor.UpperLeft;
        private bool m_RichText = true;
        private float m_LineSpacing = 1f;
        public int resizeTextMinSize = 10;
        public int resizeTextMaxSize = 40;
        public HorizontalWrapMode horizontalOverflow = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow = VerticalWrapMode.Truncate;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (m_Text == v)
                    return;
                m_Text = v;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; SetAllDirty(); }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            // Only the layout is marked dirty here; Unity's Text also marks its vertices dirty
            // when the size changes.
            set { m_FontSize = value; SetLayoutDirty(); }
        }

        public TextAnchor alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; SetVerticesDirty(); }
        }

        // Text as drawn: rich-text tags removed when rich text is on.
        protected string visibleText
        {
            get { return m_RichText ? s_RichTag.Replace(m_Text, "") : m_Text; }
        }

        private static bool IsWide(char c)
        {
            return (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
                || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60)
                || (c >= 0xFFE0 && c <= 0xFFE6);
        }

        // Estimated advance of one character at the current size: full width for CJK, about half for Latin.
        protected float CharWidth(char c)
        {
            // Unity's Text measures with the font's glyph advances; this stub uses fixed
            // fractions, so at size 14 "Ab " counts 0.6·14 + 0.5·14 + 0.3·14 = 19.6.
            float w;
            if (IsWide(c))
                w = 1f;
            else if (c == ' ')
                w = 0.3f;
            else if (c == '\t')
                w = 1.2f;
            else if (char.IsUpper(c) || char.IsDigit(c))
                w = 0.6f;
            else
                w = 0.5f;
            if (m_FontStyle == FontStyle.Bold || m_FontStyle == FontStyle.BoldAndItalic)
                w *= 1.05f;
            return w * m_FontSize;
        }

        protected float LineHeight
        {
            get { return m_FontSize * 1.15f * m_LineSpacing; }
        }

        private float LineWidth(string line)
        {
            float w = 0f;
            foreach (char c in line)
                w += CharWidth(c);
            return w;
        }

        // Splits into drawn lines; wraps at maxWidth when maxWidth > 0 (at spaces when possible).
        protected List<string> LayoutLines(float maxWidth)
        {
            List<string> lines = new List<string>();
            foreach (string raw in visibleText.Replace("\r\n", "\n").Split('\n'))
            {
                if (maxWidth <= 0f)
                {
                    lines.Add(raw);
                    continue;
                }
                int start = 0;
                while (start < raw.Length)
                {
                    float w = 0f;
                    int end = start;
                    int lastSpace = -1;
                    while (end < raw.Length)
                    {
                        float cw = CharWidth(raw[end]);
                        if (w + cw > maxWidth && end > start)
                            break;
                        if (raw[end] == ' ')
                            lastSpace = end;
                        w += cw;
                        end++;
                    }
                    if (end < raw.Length && lastSpace > start && !IsWide(raw[end]))
                        end = lastSpace + 1;
                    lines.Add(raw.Substring(start, end - start));
                    start = end;
                }
                if (raw.Length == 0)
                    lines.Add("");
            }
            return lines;
        }

        public virtual float preferredWidth
        {
            get
            {
                float max = 0f;
                foreach (string line in LayoutLines(0f))
                    max = Mathf.Max(max, LineWidth(line));
                return max;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                float wrapWidth = 0f;
                if (horizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null)
                    wrapWidth = rectTransform.rect.width;
                if (m_Text.Length == 0)
                    return 0f;
                return LayoutLines(wrapWidth).Count * LineHeight;
            }
        }

        public virtual float minWidth { get { return 0f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }

        public override void SetNativeSize()
        {
            RectTransform rt = rectTransform;
            if (rt != null)
                rt.sizeDelta = new Vector2(preferredWidth, preferredHeight);
        }
    }
}
