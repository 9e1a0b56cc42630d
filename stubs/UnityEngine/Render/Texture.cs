// Stand-in for the Unity engine's Texture, Texture2D and RenderTexture (no Unity here): sizes, pixels kept in memory, PNG header read and PNG encode.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Texture : Object
    {
        protected int mWidth;
        protected int mHeight;

        public virtual int width { get { return mWidth; } set { mWidth = value; } }
        public virtual int height { get { return mHeight; } set { mHeight = value; } }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
    }

    public class Texture2D : Texture
    {
        private Color[] pixels;
        private byte[] imageBytes;
        public TextureFormat format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            mWidth = Math.Max(0, width);
            mHeight = Math.Max(0, height);
            this.format = format;
        }

        // The raw file bytes given to LoadImage (null when none was loaded).
        public byte[] rawImageBytes { get { return imageBytes; } }

        private Color[] Pixels()
        {
            if (pixels == null || pixels.Length != mWidth * mHeight)
                pixels = new Color[mWidth * mHeight];
            return pixels;
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= mWidth || y >= mHeight) return;
            Pixels()[y * mWidth + x] = color;
            imageBytes = null;
        }

        public Color GetPixel(int x, int y)
        {
            if (mWidth == 0 || mHeight == 0) return new Color(0, 0, 0, 0);
            x = Math.Clamp(x, 0, mWidth - 1);
            y = Math.Clamp(y, 0, mHeight - 1);
            return Pixels()[y * mWidth + x];
        }

        public Color[] GetPixels() { return (Color[])Pixels().Clone(); }

        public void SetPixels(Color[] colors)
        {
            Color[] p = Pixels();
            Array.Copy(colors, p, Math.Min(colors.Length, p.Length));
            imageBytes = null;
        }

        public void Apply() { }
        public void Apply(bool updateMipmaps) { }

        public bool Resize(int width, int height)
        {
            mWidth = width;
            mHeight = height;
            pixels = null;
            return true;
        }

        // Keeps the bytes; takes the size from a PNG or JPEG header when it finds one (the pixels stay blank).
        public bool LoadImage(byte[] data)
        {
            return LoadImage(data, false);
        }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length < 4) return false;
            int w, h;
            if (ReadPngSize(data, out w, out h) || ReadJpegSize(data, out w, out h))
            {
                mWidth = w;
                mHeight = h;
                pixels = null;
                imageBytes = (byte[])data.Clone();
                return true;
            }
            return false;
        }

        private static bool ReadPngSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length < 24 || d[0] != 0x89 || d[1] != (byte)'P' || d[2] != (byte)'N' || d[3] != (byte)'G') return false;
            w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
            h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
            return w > 0 && h > 0;
        }

        private static bool ReadJpegSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d[0] != 0xFF || d[1] != 0xD8) return false;
            int i = 2;
            while (i + 9 < d.Length)
            {
                if (d[i] != 0xFF) { i++; continue; }
                byte marker = d[i + 1];
                int len = (d[i + 2] << 8) | d[i + 3];
                bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                if (sof)
                {
                    h = (d[i + 5] << 8) | d[i + 6];
                    w = (d[i + 7] << 8) | d[i + 8];
                    return w > 0 && h > 0;
                }
                i += 2 + len;
            }
            return false;
        }

        // Encodes the pixels as an 8-bit RGBA PNG; an image loaded from PNG bytes and not changed gives those bytes back.
        public byte[] EncodeToPNG()
        {
            if (imageBytes != null && imageBytes.Length > 8 && imageBytes[0] == 0x89) return (byte[])imageBytes.Clone();
            Color[] p = Pixels();
            byte[] raw = new byte[(mWidth * 4 + 1) * mHeight];
            int k = 0;
            for (int y = mHeight - 1; y >= 0; y--)
            {
                raw[k++] = 0;
                for (int x = 0; x < mWidth; x++)
                {
                    Color c = p[y * mWidth + x];
                    raw[k++] = ToByte(c.r);
                    raw[k++] = ToByte(c.g);
                    raw[k++] = ToByte(c.b);
                    raw[k++] = ToByte(c.a);
                }
            }
            byte[] compressed;
            using (var ms = new MemoryStream())
            {
                using (var z = new ZLibStream(ms, CompressionLevel.Optimal, true)) z.Write(raw, 0, raw.Length);
                compressed = ms.ToArray();
            }
            using (var outp = new MemoryStream())
            {
                outp.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
                byte[] ihdr = new byte[13];
                WriteInt(ihdr, 0, mWidth);
                WriteInt(ihdr, 4, mHeight);
                ihdr[8] = 8; ihdr[9] = 6;
                WriteChunk(outp, "IHDR", ihdr);
                WriteChunk(outp, "IDAT", compressed);
                WriteChunk(outp, "IEND", new byte[0]);
                return outp.ToArray();
            }
        }

        private static byte ToByte(float f) { return (byte)Math.Clamp((int)Math.Round(f * 255f), 0, 255); }

        private static void WriteInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4];
            WriteInt(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
            Array.Copy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);
            byte[] crc = new byte[4];
            WriteInt(crc, 0, (int)Crc32(body));
            s.Write(crc, 0, 4);
        }

        private static uint[] crcTable;

        private static uint Crc32(byte[] data)
        {
            if (crcTable == null)
            {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int j = 0; j < 8; j++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                crcTable = t;
            }
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }

    public class RenderTexture : Texture
    {
        public int depth;
        private bool created;

        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
            mWidth = width;
            mHeight = height;
            this.depth = depth;
        }

        public bool Create() { created = true; return true; }
        public void Release() { created = false; }
        public bool IsCreated() { return created; }
    }
}
