/*
 * Shows the guild log. Enabling the panel sends guild.getGuildLog, and on success Init lays out
 * one singleLog row per entry under logParent. The entries are the guildLogType_0 logs from
 * CQGuildLogs. Existing rows are refilled, extra ones hidden and prefab rows created when there
 * are too few. Each entry is a string array that singleLog turns into time and content text.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQLogPanel : MonoBehaviour
{
    List<string[]> listLog = new List<string[]>();
    public GameObject logParent;
    private string[] _singleLog;
    private GameObject tempsingle;

    public void Start()
    {

    }
    public void OnEnable()
    {
        if (this.gameObject.activeSelf == true)
        {
            getGuildLog();
        }
    }

    public void Init()
    {
        // Replaces listLog with what CQGuildLogs holds at this moment; the server reply itself is
        // not parsed here.
        listLog = CQGuildLogs.getLogs(guildSaveLogType.guildLogType_0);
        Log.error("dd");
        // With 10 rows and 3 entries, rows 0-2 are filled and rows 3-9 hidden. With zero entries,
        // every row is hidden.
        if (logParent.transform.childCount >= listLog.Count)
        {
            int index = 0;
            for (int i = 0; i < listLog.Count; i++)
            {
                logParent.transform.GetChild(index).gameObject.SetActive(true);
                logParent.transform.GetChild(index).GetComponent<singleLog>().Init(listLog[i]);
                index++;

            }

            for (int i = listLog.Count; i < logParent.transform.childCount; i++)
            {
                logParent.transform.GetChild(i).gameObject.SetActive(false);
            }

        }
        else {
            if (logParent.transform.childCount == 0)
            {
                for (int i = 0; i < listLog.Count; i++)
                {
                    tempsingle = GameAuxiliary.getPrefabUI_Guild("singleLog");
                    tempsingle.transform.SetParent(logParent.transform);
                    tempsingle.transform.localScale = Vector3.one;
                    tempsingle.GetComponent<singleLog>().Init(listLog[i]);
                }
            }
            else
            {
                // Here 0 < childCount < listLog.Count, so every existing row has a matching entry
                // before new rows are added from index childCount onward.
                for (int i = 0; i < logParent.transform.childCount; i++)
                {
                    logParent.transform.GetChild(i).gameObject.SetActive(true);
                    logParent.transform.GetChild(i).GetComponent<singleLog>().Init(listLog[i]);

                }
                for (int i = logParent.transform.childCount; i < listLog.Count; i++)
                {
                    tempsingle = GameAuxiliary.getPrefabUI_Guild("singleLog");
                    tempsingle.transform.SetParent(logParent.transform);
                    tempsingle.transform.localScale = Vector3.one;
                    tempsingle.GetComponent<singleLog>().Init(listLog[i]);
                }
            }

        }
    }


    /// <summary>
    /// 获取行会日志
    /// </summary>
    public void getGuildLog()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("guild.getGuildLog"), getGuildLog_BlackCall);
    }

    private bool getGuildLog_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            Log.error("shou");
            Init();
            return true;
        }
        return false;
    }
}
