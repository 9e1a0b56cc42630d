// Stand-in for the Unity engine's UnityEngine.Networking web requests (no Unity here): UnityWebRequest and its handlers, sending real HTTP in the background.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] received;
        internal volatile bool finished;

        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData() { return received; }

        protected virtual string GetText()
        {
            byte[] d = GetData();
            if (d == null) return null;
            int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(d, skip, d.Length - skip);
        }

        // Called once with the whole body when the exchange ends.
        internal virtual void Receive(byte[] body)
        {
            received = body ?? new byte[0];
            finished = true;
        }

        public virtual void Dispose() { }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] payload;
        public string contentType;
        public byte[] data { get { return payload; } }
        public virtual void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }

        // Done when the request is; the completed event fires on the first look after that.
        public override bool isDone
        {
            get
            {
                if (webRequest != null && webRequest.isDone) Complete();
                return base.isDone;
            }
        }

        public override float progress { get { return webRequest == null ? 0f : webRequest.downloadProgress; } }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

        public const string kHttpVerbGET = "GET";

        private readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly CancellationTokenSource abort = new CancellationTokenSource();
        private volatile WebResult outcome;
        private volatile bool sent;
        private UnityWebRequestAsyncOperation operation;

        public string method = kHttpVerbGET;
        public string url;
        public int timeout;
        /// <summary>
        /// This stub never reads redirectLimit or useHttpContinue, so redirects follow the
        /// transport's handler settings. Unity instead fails the request once more than
        /// redirectLimit redirects occur.
        /// </summary>
        public int redirectLimit = 32;
        public bool useHttpContinue = true;
        public bool disposeDownloadHandlerOnDispose = true;
        public bool disposeUploadHandlerOnDispose = true;
        public DownloadHandler downloadHandler;
        public UploadHandler uploadHandler;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public Uri uri
        {
            get { return new Uri(url); }
            set { url = value.AbsoluteUri; }
        }

        // ---- factories ----
        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        // ---- sending ----
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (sent) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            sent = true;
            operation = new UnityWebRequestAsyncOperation();
            operation.webRequest = this;
            byte[] body = uploadHandler != null ? uploadHandler.payload : null;
            string type = uploadHandler != null ? uploadHandler.contentType : null;
            var headers = new Dictionary<string, string>(requestHeaders, StringComparer.OrdinalIgnoreCase);
            WebTransport.Send(method, url, body, type, headers, timeout, abort.Token).ContinueWith(t =>
            {
                WebResult r = t.IsCompletedSuccessfully ? t.Result : new WebResult { failure = WebFailure.Connection, error = "Cannot connect to destination host" };
                if (downloadHandler != null) downloadHandler.Receive(r.data);
                outcome = r;
            });
            return operation;
        }

        public bool isDone { get { return outcome != null; } }

        public Result result
        {
            get
            {
                WebResult r = outcome;
                if (r == null) return Result.InProgress;
                switch (r.failure)
                {
                    case WebFailure.Connection: return Result.ConnectionError;
                    case WebFailure.Protocol: return Result.ProtocolError;
                    default: return Result.Success;
                }
            }
        }

        public string error
        {
            get { WebResult r = outcome; return r == null ? null : r.error; }
        }

        /// <summary>
        /// Progress here is only 0, 0.5 or 1, chosen by whether the request was sent and has
        /// finished, unlike Unity, which reports the fraction of bytes moved so far.
        /// </summary>
        public float downloadProgress { get { return outcome != null ? 1f : (sent ? 0.5f : 0f); } }
        public float uploadProgress { get { return outcome != null ? 1f : (sent ? 0.5f : 0f); } }

        public void Dispose()
        {
            if (sent && outcome == null) abort.Cancel();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }
    }
}
