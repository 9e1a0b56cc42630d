// Stand-in for the project's missing WWWDownloadItem: downloads one file over HTTP into the save folder, then runs the callback.
using System;
using System.IO;
using System.Net.Http;

namespace WW
{
    public class WWWDownloadItem : DownloadItem
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public WWWDownloadItem(string url, string savePath) : base(url, savePath)
        {
        }

        // Runs to the end before returning (no frame loop here), so the callback comes on the caller's thread.
        // A failed download is logged and the callback still runs, as the callers carry on either way.
        public override void StartDownload(Action callback)
        {
            isStartDownload = true;
            currentLength = 0;
            fileLength = 0;
            string target = fileFullPath;
            string part = target + ".part";
            try
            {
                Directory.CreateDirectory(savePath);
                using (HttpResponseMessage response = client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                    fileLength = response.Content.Headers.ContentLength ?? 0;
                    using (Stream input = response.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                    using (FileStream output = new FileStream(part, FileMode.Create, FileAccess.Write))
                    {
                        byte[] chunk = new byte[64 * 1024];
                        int n;
                        while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
                        {
                            output.Write(chunk, 0, n);
                            currentLength += n;
                        }
                    }
                }
                if (fileLength <= 0)
                {
                    fileLength = currentLength;
                }
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(part, target);
            }
            catch (Exception e)
            {
                Log.error("download failed " + url + ": " + e.Message);
                if (File.Exists(part))
                {
                    File.Delete(part);
                }
            }
            isStartDownload = false;
            if (callback != null)
            {
                callback();
            }
        }
    }
}
