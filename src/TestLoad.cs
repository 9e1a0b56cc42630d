/*
 * Downloads a text file on Awake and saves it under streaming assets, reporting progress and
 * result through a callback. DownloadAndSave is a coroutine that reports on each frame until the
 * request finishes, then hands the bytes once to SaveAssets, which never overwrites an existing
 * file.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using UnityEngine.SceneManagement;
using System;

public class TestLoad : MonoBehaviour
{
    public  void Awake()
    {
        string url = "http://203.0.113.2/project/cq/test.txt";
        string name = "testc1";
        StartCoroutine(DownloadAndSave(url, name, (b, str) =>
            {
                //这种方式接收这两个返回值
                Debug.Log(str + b);
            })
        );
        Debug.LogError("执行");

    }

    public static IEnumerator DownloadAndSave(string url, string name, System.Action<bool, string> Finish = null)
    {
        url = Uri.EscapeUriString(url);
        bool fileSave = false;
        string progress = string.Empty;
        UnityEngine.Networking.UnityWebRequest www = UnityWebRequest.Get(url);
        www.SendWebRequest();
        if (www.error != null)
        {
            Debug.LogError("error:"+www.error);
        }
        while (!www.isDone)
        {
            // Progress is uploadProgress as a whole percent, so 0.5 gives "50%"; the modulo turns
            // 1.0 into "0%".
            progress = ((int)(www.uploadProgress * 100) % 100) + "%";
            Debug.LogError(11);

            // Finish gets false on every waiting frame, so callers see progress before the final
            // result.
            if (Finish != null)
                Finish(fileSave, progress);

            // Yielding a plain value resumes the coroutine on the next frame.
            yield return 1;
        }

        if (www.isDone)
        {
            progress = "100%";
            byte[] data = www.downloadHandler.data;
            // isDone is also true on error, so failed requests or missing data are not saved.
            if (string.IsNullOrEmpty(www.error) && data != null)
            {
                Debug.LogError(data.Length);
                fileSave = SaveAssets(Application.streamingAssetsPath, name, data);
            }
            else
                Debug.LogError("error:" + www.error);

            if (Finish != null)
                Finish(fileSave, progress);
        }
    }
    public static bool SaveAssets(string path, string name, byte[] bytes)
    {
        // The name testc1 gives the streaming assets path followed by //testc1.txt.
        FileInfo fileInfo = new FileInfo(path + "//" + name+".txt");
        // An existing file counts as saved and is left unchanged; any exception while writing
        // returns false.
        if (!fileInfo.Exists)
        {
            try
            {
                Stream sr = fileInfo.Create();
                sr.Write(bytes, 0, bytes.Length);
                sr.Close();
                sr.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        else
        {
            return true;
        }
    }
}
