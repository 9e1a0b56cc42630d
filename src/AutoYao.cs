/*
 * Loads, shows and saves the autoYao settings kept in CQGameVariable.autoYaoStr and
 * CQGameVariable.autoYaoList. Enabling the component sends role.getAutoYao. Its callback parses
 * the returned string into autoYaoList and calls Init, which shows one item row per list entry,
 * reusing pooled rows before creating new ones. Disabling the component turns autoYaoList back
 * into the string, sends role.changeAutoYao and then calls two methods on the player controller.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class AutoYao : MonoSingleton<AutoYao>
{
    public List<GameObject> peizhiGameList;
    public GameObject itemParent;
    public daojuxuanze _daojuxuanze;


    public void Start()
    {
    }

    public void OnEnable()
    {

        // Each enable fetches the settings from the server again, so the rows rebuild only when
        // the reply arrives; until then the rows from the last Init stay as they were.
        getAutoYao();
    }

    public void OnDisable()
    {
        // SaveSet runs on every disable, so closing the panel sends role.changeAutoYao even when
        // nothing was edited.
        SaveSet();
        CQGameVariable._cqplayerCon.removeTimeInit();
        CQGameVariable._cqplayerCon.audioHp();
    }

    public void Init()
    {

        // Every pooled row is hidden first and only the first autoYaoList.Count rows are shown
        // again below, so an empty list leaves all rows hidden.
        for (int i = 0; i < peizhiGameList.Count; i++)
        {
            peizhiGameList[i].SetActive(false);
        }
        // temp always equals i here. Rows past the pool size come from the prefab and join the
        // pool for later calls; e.g. 3 pooled rows and 5 entries creates rows named 1003 and 1004.
        int temp = 0;
        for (int i = 0; i < CQGameVariable.autoYaoList.Count; i++)
        {
            GameObject go = null;
            if (temp < peizhiGameList.Count)
            {
                go = peizhiGameList[temp];
            }
            else
            {
                go = GameAuxiliary.getPrefab("Global/ui/seting/takeMedicineItem");
                go.name = (temp + 1000).ToString();
                peizhiGameList.Add(go);
            }
            // Local position and scale are reset after SetParent so the row sits at the parent's
            // origin at unit scale.
            RectTransform rt = itemParent.GetComponent<RectTransform>();
            go.transform.SetParent(rt);
            go.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            go.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            go.SetActive(true);
            takeMedicineItemCon takeMedicine = go.GetComponent<takeMedicineItemCon>();

            // A row without a takeMedicineItemCon is still shown but gets no data.
            if (takeMedicine != null)
            {
                takeMedicine.init(CQGameVariable.autoYaoList[i]);
            }
            temp++;
        }
    }


    /// <summary>
    /// 开启选择道具的common
    /// </summary>
    public void openSelectBool(bool isShow)
    {
        _daojuxuanze.gameObject.SetActive(isShow);
    }
    //打开按钮
    public void SelectDaKai(string name, int i)
    {
        _daojuxuanze.gameObject.SetActive(true);
    }

    public void OnToggleClick(bool value)
    {
        Debug.Log("toggle change " + (value ? "On" : "Off"));
    }

    public void OnToggleClick2(bool value)
    {
        Debug.Log("toggle change " + (value ? "On" : "Off"));
    }

    public void SaveSet()
    {
        CQGameVariable.autoYaoStr = BriraTroHelper.setAutoYaoSet(CQGameVariable.autoYaoList);
        changeAutoYao();


    }

    //修改自动吃药
    public void changeAutoYao()
    {
        JsonCommand myCommand = new JsonCommand("role.changeAutoYao");
        myCommand.appendParam("autoYaoStr",  CQGameVariable.autoYaoStr);
        GameAuxiliary.sendDataWait(myCommand, changeAutoYao_BlackCall);
    }

    /// <summary>
    /// The result is the reply's success flag; no local state changes here.
    /// </summary>
    public bool changeAutoYao_BlackCall(ReceiveData data)
    {
        if (data.isSuccess()){

        }
        return data.isSuccess();
    }

    //获取自动吃药
    public void getAutoYao()
    {
        JsonCommand myCommand = new JsonCommand("role.getAutoYao");
        GameAuxiliary.sendDataWait(myCommand, getAutoYao_BlackCall);
    }

    public bool getAutoYao_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData jd = ((JsonReceiveData)data).Data;
            // A successful reply without autoYaoStr leaves the cached string, the list and the
            // rows unchanged.
            if (UtilJson.hasNode(jd, "autoYaoStr"))
            {
                CQGameVariable.autoYaoStr = UtilJson.getStr(jd, "autoYaoStr");
                // The parsed list replaces the shared one, so the rows and the next SaveSet both
                // work on the server's data.
                CQGameVariable.autoYaoList = BriraTroHelper.CommanAutoYaoSet(CQGameVariable.autoYaoStr);
                Init();
            }
        }
        return data.isSuccess();
    }

}
