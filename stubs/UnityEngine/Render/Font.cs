// Stand-in for the Unity engine's Font, CharacterInfo and TextGenerator (no Unity here): plain glyph metrics (wide CJK glyphs one em, others a little over half an em).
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

        private static long Key(char c, int size, FontStyle style)
        {
            return ((long)c << 32) | ((long)(size & 0xFFFFFF) << 8) | (long)style;
        }

        private int Size(int size) { return size > 0 ? size : fontSize; }

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (characters == null) return;
            int s = Size(size);
            foreach (char c in characters) requested.Add(Key(c, s, style));
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            return GetCharacterInfo(ch, out info, size, FontStyle.Normal);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int s = Size(size);
            info = new CharacterInfo();
            // A font that is not dynamic returns true here for any character, with made-up
            // metrics; in Unity such a font returns false for a character its texture does not
            // contain.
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

    // Lays text out into lines with the Font metrics: wraps at the extents' width when wrapping is on.
    public class TextGenerator
    {
        private readonly List<string> lines = new List<string>();

        /// <summary>
        /// Only an empty constructor and a line list are defined; Unity's TextGenerator also offers
        /// Populate and queries on the resulting lines and characters.
        /// </summary>
        public TextGenerator() { }
    }
}
