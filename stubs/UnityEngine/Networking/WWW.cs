// Stand-in for the Unity engine's UnityEngine.WWW (no Unity here): a yieldable download over real HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{

    // Starts the request on construction; 'yield return www' waits until it is done.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly CancellationTokenSource abort = new CancellationTokenSource();
        private volatile WebResult outcome;
        private readonly int postSize;

        public string url { get; private set; }

        public WWW(string url) : this(url, null, null, null) { }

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

        public override bool keepWaiting { get { return outcome == null; } }

        public bool isDone { get { return outcome != null; } }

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

        /// <summary>
        /// Before the exchange ends this gives an empty array, unlike Unity, which raises an error
        /// that the download is not ready yet.
        /// </summary>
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

        public void Dispose()
        {
            if (outcome == null) abort.Cancel();
        }
    }
}
