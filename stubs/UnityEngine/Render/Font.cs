// Stand-in for the Unity engine's Font, CharacterInfo, TextGenerator and TextGenerationSettings (no Unity here): plain glyph metrics (wide CJK glyphs one em, others a little over half an em).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
        public int glyphWidth;
        public int glyphHeight;
        public int bearing;
        public int minY;
        public int maxY;
    }

    public class Font : Object
    {
        private readonly HashSet<long> requested = new HashSet<long>();

        public int fontSize = 16;
        public bool dynamic = true;
        public string[] fontNames = new string[0];

        public Font() { name = ""; }

        public Font(string name)
        {
            this.name = name;
            fontNames = new[] { name };
        }

        public static Font CreateDynamicFontFromOSFont(string fontname, int size)
        {
            Font f = new Font(fontname);
            f.fontSize = size;
            return f;
        }

        private static long Key(char c, int size, FontStyle style)
        {
            return ((long)c << 32) | ((long)(size & 0xFFFFFF) << 8) | (long)style;
        }

        private int Size(int size) { return size > 0 ? size : fontSize; }

        public void RequestCharactersInTexture(string characters)
        {
            RequestCharactersInTexture(characters, 0, FontStyle.Normal);
        }

        public void RequestCharactersInTexture(string characters, int size)
        {
            RequestCharactersInTexture(characters, size, FontStyle.Normal);
        }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (characters == null) return;
            int s = Size(size);
            foreach (char c in characters) requested.Add(Key(c, s, style));
        }

        public bool HasCharacter(char c) { return true; }

        // Like the engine, reports a glyph only after it was requested at that size and style.
        public bool GetCharacterInfo(char ch, out CharacterInfo info)
        {
            return GetCharacterInfo(ch, out info, 0, FontStyle.Normal);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            return GetCharacterInfo(ch, out info, size, FontStyle.Normal);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int s = Size(size);
            info = new CharacterInfo();
            if (dynamic && !requested.Contains(Key(ch, s, style))) return false;
            info.index = ch;
            info.size = s;
            info.style = style;
            info.advance = Advance(ch, s, style);
            info.glyphWidth = info.advance;
            info.glyphHeight = s;
            info.maxY = (int)(s * 0.8f);
            info.minY = info.maxY - s;
            return true;
        }

        internal static bool IsWide(char c)
        {
            return (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
                || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6);
        }

        // Horizontal advance in pixels of one character at a size.
        internal static int Advance(char c, int size, FontStyle style)
        {
            if (c == '\n' || c == '\r') return 0;
            float w;
            if (IsWide(c)) w = size;
            else if (c == ' ' || c == '\t') w = size * 0.3f * (c == '\t' ? 4 : 1);
            else w = size * 0.55f;
            if (style == FontStyle.Bold || style == FontStyle.BoldAndItalic) w *= 1.05f;
            return (int)System.Math.Round(w);
        }
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    // Lays text out into lines with the Font metrics: wraps at the extents' width when wrapping is on.
    public class TextGenerator
    {
        private readonly List<string> lines = new List<string>();
        private int chars;

        public TextGenerator() { }
        public TextGenerator(int initialCapacity) { }

        public int lineCount { get { return lines.Count; } }
        public int characterCount { get { return chars; } }
        public int characterCountVisible { get { return chars; } }

        private static float Scale(TextGenerationSettings s) { return s.scaleFactor > 0 ? s.scaleFactor : 1f; }
        private static int FontSize(TextGenerationSettings s) { return s.fontSize > 0 ? s.fontSize : (s.font != null ? s.font.fontSize : 14); }

        private static string Strip(string text, bool rich)
        {
            if (!rich || text == null) return text ?? "";
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end > i) { i = end; continue; }
                }
                sb.Append(text[i]);
            }
            return sb.ToString();
        }

        private static float Width(string s, int size, FontStyle style)
        {
            float w = 0;
            foreach (char c in s) w += Font.Advance(c, size, style);
            return w;
        }

        private List<string> Layout(string text, TextGenerationSettings settings)
        {
            var result = new List<string>();
            int size = FontSize(settings);
            float limit = settings.horizontalOverflow == HorizontalWrapMode.Wrap && settings.generationExtents.x > 0
                ? settings.generationExtents.x * Scale(settings) : float.MaxValue;
            foreach (string para in Strip(text, settings.richText).Replace("\r", "").Split('\n'))
            {
                string line = "";
                float w = 0;
                foreach (char c in para)
                {
                    float a = Font.Advance(c, size, settings.fontStyle);
                    if (w + a > limit && line.Length > 0)
                    {
                        result.Add(line);
                        line = "";
                        w = 0;
                    }
                    line += c;
                    w += a;
                }
                result.Add(line);
            }
            return result;
        }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            lines.Clear();
            lines.AddRange(Layout(str, settings));
            chars = (str ?? "").Length;
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            var ls = Layout(str, settings);
            float max = 0;
            foreach (string l in ls) max = System.Math.Max(max, Width(l, FontSize(settings), settings.fontStyle));
            return max / Scale(settings);
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            var ls = Layout(str, settings);
            float spacing = settings.lineSpacing > 0 ? settings.lineSpacing : 1f;
            return ls.Count * FontSize(settings) * spacing / Scale(settings);
        }
    }
}
