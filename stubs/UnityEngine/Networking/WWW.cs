// Stand-in for the Unity engine's UnityEngine.WWW and WWWForm (no Unity here): a yieldable download over real HTTP, and form bodies (url-encoded or multipart).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class WWWForm
    {
        private readonly List<string> names = new List<string>();
        private readonly List<byte[]> values = new List<byte[]>();
        private readonly List<string> fileNames = new List<string>();
        private readonly List<string> types = new List<string>();
        private readonly string boundary = "----form" + Guid.NewGuid().ToString("N").Substring(0, 24);
        private bool binary;

        internal static string Escape(string s) { return Uri.EscapeDataString(s ?? ""); }

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }

        public void AddField(string fieldName, string value, Encoding e)
        {
            names.Add(fieldName);
            values.Add(e.GetBytes(value ?? ""));
            fileNames.Add(null);
            types.Add("text/plain; charset=\"" + e.WebName + "\"");
        }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, null); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            binary = true;
            names.Add(fieldName);
            values.Add(contents ?? new byte[0]);
            fileNames.Add(fileName ?? fieldName + ".dat");
            types.Add(mimeType ?? "application/octet-stream");
        }

        public Dictionary<string, string> headers
        {
            get
            {
                var h = new Dictionary<string, string>();
                h["Content-Type"] = binary ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                if (!binary)
                {
                    var sb = new StringBuilder();
                    for (int i = 0; i < names.Count; i++)
                    {
                        if (i > 0) sb.Append('&');
                        sb.Append(Escape(names[i])).Append('=').Append(Escape(Encoding.UTF8.GetString(values[i])));
                    }
                    return Encoding.UTF8.GetBytes(sb.ToString());
                }
                using (var ms = new MemoryStream())
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        var head = new StringBuilder();
                        head.Append("--").Append(boundary).Append("\r\n");
                        head.Append("Content-Disposition: form-data; name=\"").Append(names[i]).Append('"');
                        if (fileNames[i] != null) head.Append("; filename=\"").Append(fileNames[i]).Append('"');
                        head.Append("\r\nContent-Type: ").Append(types[i]).Append("\r\n\r\n");
                        byte[] hb = Encoding.UTF8.GetBytes(head.ToString());
                        ms.Write(hb, 0, hb.Length);
                        ms.Write(values[i], 0, values[i].Length);
                        ms.Write(new byte[] { 13, 10 }, 0, 2);
                    }
                    byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                    ms.Write(end, 0, end.Length);
                    return ms.ToArray();
                }
            }
        }
    }

    // Starts the request on construction; 'yield return www' waits until it is done.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly CancellationTokenSource abort = new CancellationTokenSource();
        private volatile WebResult outcome;
        private Texture2D tex;
        private AssetBundle bundle;
        private readonly int postSize;

        public string url { get; private set; }

        public WWW(string url) : this(url, null, null, null) { }

        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers, null) { }

        public WWW(string url, byte[] postData) : this(url, postData, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, null) { }

        private WWW(string url, byte[] postData, Dictionary<string, string> headers, object unused)
        {
            this.url = url;
            postSize = postData == null ? 0 : postData.Length;
            var h = headers != null ? new Dictionary<string, string>(headers, StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string method = postData != null ? "POST" : "GET";
            string type = null;
            if (postData != null && !h.ContainsKey("Content-Type")) type = "application/x-www-form-urlencoded";
            WebTransport.Send(method, url, postData, type, h, 0, abort.Token).ContinueWith(t =>
            {
                outcome = t.IsCompletedSuccessfully ? t.Result : new WebResult { failure = WebFailure.Connection, error = "Cannot connect to destination host" };
            });
        }

        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        public override bool keepWaiting { get { return outcome == null; } }

        public bool isDone { get { return outcome != null; } }
        public float progress { get { return outcome != null ? 1f : 0f; } }
        public float uploadProgress { get { return outcome != null || postSize == 0 ? 1f : 0f; } }
        public int bytesDownloaded { get { WebResult r = outcome; return r == null ? 0 : r.data.Length; } }

        // Null on success; for an HTTP failure "<code> <reason>".
        public string error
        {
            get
            {
                WebResult r = outcome;
                if (r == null) return null;
                if (r.failure == WebFailure.Protocol) return r.code + " " + WebTransport.Reason(r.code);
                return r.error;
            }
        }

        public byte[] bytes
        {
            get { WebResult r = outcome; return r == null ? new byte[0] : r.data; }
        }

        public string text
        {
            get
            {
                byte[] d = bytes;
                int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(d, skip, d.Length - skip);
            }
        }

        public Dictionary<string, string> responseHeaders
        {
            get { WebResult r = outcome; return r == null ? new Dictionary<string, string>() : new Dictionary<string, string>(r.headers); }
        }

        public Texture2D texture
        {
            get
            {
                if (tex == null)
                {
                    tex = new Texture2D(2, 2);
                    if (isDone) tex.LoadImage(bytes);
                }
                return tex;
            }
        }

        public Texture2D textureNonReadable { get { return texture; } }

        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (texture != null && isDone) texture.LoadImage(bytes);
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && isDone) bundle = AssetBundle.LoadFromMemory(bytes);
                return bundle;
            }
        }

        public AudioClip GetAudioClip() { return GetAudioClip(true, false); }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(threeD, false); }

        // Reads the length from a PCM WAV header when the data is one; otherwise an empty clip.
        public AudioClip GetAudioClip(bool threeD, bool stream)
        {
            byte[] d = bytes;
            int channels = 1, rate = 44100, samples = 0;
            if (d.Length >= 44 && d[0] == 'R' && d[1] == 'I' && d[2] == 'F' && d[3] == 'F')
            {
                channels = Math.Max(1, (int)BitConverter.ToInt16(d, 22));
                rate = Math.Max(1, BitConverter.ToInt32(d, 24));
                int bits = Math.Max(8, (int)BitConverter.ToInt16(d, 34));
                samples = (d.Length - 44) / (channels * bits / 8);
            }
            string name = Path.GetFileNameWithoutExtension(url ?? "");
            return AudioClip.Create(name, samples, channels, rate, stream);
        }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        public static string EscapeURL(string s, Encoding e) { return s == null ? null : WebUtility.UrlEncode(s); }
        public static string UnEscapeURL(string s) { return s == null ? null : WebUtility.UrlDecode(s); }
        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }

        public void Dispose()
        {
            if (outcome == null) abort.Cancel();
        }
    }
}
