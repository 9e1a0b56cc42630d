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

        public bool isDone { get { return finished; } }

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
        public static string GetContent(UnityWebRequest www)
        {
            return www.downloadHandler == null ? null : www.downloadHandler.text;
        }
    }

    // Makes a texture whose size comes from the downloaded image's header.
    public class DownloadHandlerTexture : DownloadHandler
    {
        private Texture2D tex;
        private readonly bool readable;

        public DownloadHandlerTexture() : this(true) { }
        public DownloadHandlerTexture(bool readable) { this.readable = readable; }

        public Texture2D texture
        {
            get
            {
                if (tex == null && received != null)
                {
                    Texture2D t = new Texture2D(2, 2);
                    if (t.LoadImage(received)) tex = t;
                }
                return tex;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            DownloadHandlerTexture h = www.downloadHandler as DownloadHandlerTexture;
            return h == null ? null : h.texture;
        }
    }

    public class DownloadHandlerAssetBundle : DownloadHandler
    {
        public DownloadHandlerAssetBundle(string url, uint crc) { }
        public DownloadHandlerAssetBundle(string url, uint version, uint crc) { }

        public AssetBundle assetBundle { get { return received == null ? null : AssetBundle.LoadFromMemory(received); } }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            DownloadHandlerAssetBundle h = www.downloadHandler as DownloadHandlerAssetBundle;
            return h == null ? null : h.assetBundle;
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] payload;
        public string contentType;
        public byte[] data { get { return payload; } }
        public float progress { get { return 0f; } }
        public virtual void Dispose() { }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { payload = data; }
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
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbCREATE = "CREATE";
        public const string kHttpVerbDELETE = "DELETE";

        private readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly CancellationTokenSource abort = new CancellationTokenSource();
        private volatile WebResult outcome;
        private volatile bool sent;
        private UnityWebRequestAsyncOperation operation;

        public string method = kHttpVerbGET;
        public string url;
        public int timeout;
        public int redirectLimit = 32;
        public bool chunkedTransfer;
        public bool useHttpContinue = true;
        public bool disposeDownloadHandlerOnDispose = true;
        public bool disposeUploadHandlerOnDispose = true;
        public DownloadHandler downloadHandler;
        public UploadHandler uploadHandler;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(Uri uri) { url = uri.AbsoluteUri; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(Uri uri, string method) { url = uri.AbsoluteUri; this.method = method; }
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
        public static UnityWebRequest Get(Uri uri) { return Get(uri.AbsoluteUri); }

        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }

        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }

        // The string is sent as it is, as a form body.
        public static UnityWebRequest Post(string uri, string postData)
        {
            byte[] body = string.IsNullOrEmpty(postData) ? null : Encoding.UTF8.GetBytes(postData);
            UploadHandler up = body == null ? null : new UploadHandlerRaw(body) { contentType = "application/x-www-form-urlencoded" };
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), up);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            if (formData != null)
            {
                byte[] body = formData.data;
                if (body.Length > 0) r.uploadHandler = new UploadHandlerRaw(body);
                foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            }
            return r;
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            WWWForm form = new WWWForm();
            if (formFields != null) foreach (var f in formFields) form.AddField(f.Key, f.Value);
            return Post(uri, form);
        }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            UploadHandler up = new UploadHandlerRaw(bodyData) { contentType = "application/octet-stream" };
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), up);
        }

        public static UnityWebRequest Put(string uri, string bodyData)
        {
            return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? ""));
        }

        public static string EscapeURL(string s) { return WWW.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return WWW.UnEscapeURL(s); }

        // ---- headers ----
        public void SetRequestHeader(string name, string value)
        {
            if (sent) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot modify headers");
            requestHeaders[name] = value;
        }

        public string GetRequestHeader(string name)
        {
            string v;
            return requestHeaders.TryGetValue(name, out v) ? v : null;
        }

        public string GetResponseHeader(string name)
        {
            WebResult r = outcome;
            string v;
            return r != null && r.headers.TryGetValue(name, out v) ? v : null;
        }

        public Dictionary<string, string> GetResponseHeaders()
        {
            WebResult r = outcome;
            return r == null ? null : new Dictionary<string, string>(r.headers);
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

        [Obsolete("Use SendWebRequest")]
        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

        public void Abort()
        {
            if (sent && outcome == null) abort.Cancel();
        }

        public bool isDone { get { return outcome != null; } }
        public bool isModifiable { get { return !sent; } }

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

        public bool isNetworkError { get { return result == Result.ConnectionError; } }
        public bool isHttpError { get { return result == Result.ProtocolError; } }

        public string error
        {
            get { WebResult r = outcome; return r == null ? null : r.error; }
        }

        public long responseCode
        {
            get { WebResult r = outcome; return r == null ? -1 : r.code; }
        }

        public float downloadProgress { get { return outcome != null ? 1f : (sent ? 0.5f : 0f); } }
        public float uploadProgress { get { return outcome != null ? 1f : (sent ? 0.5f : 0f); } }

        public ulong downloadedBytes
        {
            get { WebResult r = outcome; return r == null ? 0UL : (ulong)r.data.Length; }
        }

        public ulong uploadedBytes
        {
            get { return outcome != null && uploadHandler != null && uploadHandler.payload != null ? (ulong)uploadHandler.payload.Length : 0UL; }
        }

        public void Dispose()
        {
            if (sent && outcome == null) abort.Cancel();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }
    }
}
