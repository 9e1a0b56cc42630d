// Stand-in for the project's missing DownloadItem: base of a file download (url -> folder) with progress for a loading bar.
using System;
using System.IO;

namespace WW
{
    public abstract class DownloadItem
    {
        protected string url;
        protected string savePath;
        protected long currentLength;
        protected long fileLength;

        public bool isStartDownload;

        protected DownloadItem(string url, string savePath)
        {
            this.url = url;
            this.savePath = savePath;
        }

        // Full path of the saved file: savePath folder + the last part of the url.
        public string fileFullPath
        {
            get
            {
                string name = url;
                int q = name.IndexOf('?');
                if (q >= 0)
                {
                    name = name.Substring(0, q);
                }
                return Path.Combine(savePath, Path.GetFileName(name));
            }
        }

        public abstract void StartDownload(Action callback);

        // 0..1 of the file received so far (0 while the size is unknown).
        public float GetProcess()
        {
            if (fileLength <= 0)
            {
                return 0f;
            }
            return Math.Min(1f, (float)currentLength / fileLength);
        }

        public long GetCurrentLength()
        {
            return currentLength;
        }

        public long GetLength()
        {
            return fileLength;
        }
    }
}
