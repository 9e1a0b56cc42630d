// Stand-in for the Unity engine's web transport (no Unity here): the real HTTP exchange behind UnityWebRequest and WWW, done with System.Net.Http on a background task.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal enum WebFailure { None, Connection, Protocol }

    // The outcome of one exchange. Written once by the background task, then published through 'done'.
    internal class WebResult
    {
        public long code;
        public byte[] data = new byte[0];
        public Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string error;
        public WebFailure failure;
    }

    internal static class WebTransport
    {
        private static readonly HttpClient client = CreateClient();

        private static HttpClient CreateClient()
        {
            var handler = new HttpClientHandler();
            // The handler follows redirects up to its own default of 50 for every request,
            // whatever redirectLimit the UnityWebRequest was given.
            handler.AllowAutoRedirect = true;
            var c = new HttpClient(handler);
            c.Timeout = Timeout.InfiniteTimeSpan;
            return c;
        }

        private static readonly Dictionary<int, string> reasons = new Dictionary<int, string>
        {
            { 400, "Bad Request" }, { 401, "Unauthorized" }, { 403, "Forbidden" }, { 404, "Not Found" },
            { 405, "Method Not Allowed" }, { 408, "Request Timeout" }, { 500, "Internal Server Error" },
            { 502, "Bad Gateway" }, { 503, "Service Unavailable" }, { 504, "Gateway Timeout" }
        };

        internal static string Reason(long code)
        {
            string r;
            return reasons.TryGetValue((int)code, out r) ? r : "Error";
        }

        // Runs the request; timeoutSeconds <= 0 means no limit. Never throws: failures land in the result.
        internal static Task<WebResult> Send(string method, string url, byte[] body, string contentType,
            Dictionary<string, string> headers, int timeoutSeconds, CancellationToken abort)
        {
            return Task.Run(() => SendCore(method, url, body, contentType, headers, timeoutSeconds, abort));
        }

        private static async Task<WebResult> SendCore(string method, string url, byte[] body, string contentType,
            Dictionary<string, string> headers, int timeoutSeconds, CancellationToken abort)
        {
            var result = new WebResult();
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                result.failure = WebFailure.Connection;
                result.error = "Cannot resolve destination host";
                return result;
            }
            if (uri.Scheme == Uri.UriSchemeFile)
            {
                try
                {
                    result.data = File.ReadAllBytes(uri.LocalPath);
                    result.code = 0;
                }
                catch (Exception)
                {
                    result.failure = WebFailure.Connection;
                    result.error = "Cannot connect to destination host";
                }
                return result;
            }
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                result.failure = WebFailure.Connection;
                result.error = "Unsupported Protocol";
                return result;
            }

            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(abort))
            {
                if (timeoutSeconds > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                try
                {
                    using (var req = new HttpRequestMessage(new HttpMethod(string.IsNullOrEmpty(method) ? "GET" : method), uri))
                    {
                        if (body != null)
                        {
                            req.Content = new ByteArrayContent(body);
                            if (!string.IsNullOrEmpty(contentType))
                                req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                        }
                        if (headers != null)
                        {
                            foreach (var h in headers)
                            {
                                if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (req.Content != null)
                                    {
                                        req.Content.Headers.Remove("Content-Type");
                                        req.Content.Headers.TryAddWithoutValidation("Content-Type", h.Value);
                                    }
                                    continue;
                                }
                                if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                                    req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                        }
                        using (var resp = await client.SendAsync(req, HttpCompletionOption.ResponseContentRead, cts.Token).ConfigureAwait(false))
                        {
                            result.code = (long)resp.StatusCode;
                            foreach (var h in resp.Headers) result.headers[h.Key] = string.Join(", ", h.Value);
                            foreach (var h in resp.Content.Headers) result.headers[h.Key] = string.Join(", ", h.Value);
                            result.data = await resp.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
                            if (result.code >= 400)
                            {
                                result.failure = WebFailure.Protocol;
                                result.error = "HTTP/1.1 " + result.code + " " + Reason(result.code);
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    result.failure = WebFailure.Connection;
                    result.error = abort.IsCancellationRequested ? "Request aborted" : "Request timeout";
                }
                catch (HttpRequestException e)
                {
                    result.failure = WebFailure.Connection;
                    bool dns = e.InnerException is System.Net.Sockets.SocketException
                        && ((System.Net.Sockets.SocketException)e.InnerException).SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound;
                    result.error = dns ? "Cannot resolve destination host" : "Cannot connect to destination host";
                }
                catch (Exception e)
                {
                    result.failure = WebFailure.Connection;
                    result.error = e.Message;
                }
            }
            return result;
        }
    }
}
