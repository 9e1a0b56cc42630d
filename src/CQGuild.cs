/*
 * Main guild window with two tabs. Enabling it selects the members tab, hides the second tab's
 * button and asks the server for guild info. A successful reply runs Init. A failed one clears
 * CQGameVariable.myCQGuildData and, if an experienceCon is found in the scene, calls its
 * GUILDBUTres. BUT1 and BUT2 swap the member and apply panels and move the highlight between the
 * tab buttons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQGuild : MonoSingleton<CQGuild>
{
    public Button But1;
    public Button But2;
    public Button closeBut;
    System.Action call1;
    System.Action call2;
    public GameObject chuangjianObj;
    public GameObject jiaruObj;
    public GameObject xinxiObj;
    public GameObject chengyuanObj;
    public GameObject shenqingObj;
    public GameObject xunazhong;
    public void Start()
    {
        But1.onClick.AddListener(BUT1);
        But2.onClick.AddListener(BUT2);
        closeBut.onClick.AddListener(closeBUT);
    }
    public void OnEnable()
    {
        // Resets to the members tab on every enable, before the info request goes out.
        BUT1();
        But2.gameObject.SetActive(false);
        getGuildInfo();
    }

    //获取行会信息
    public void getGuildInfo()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.getGuildInfo");
        GameAuxiliary.sendDataWait(jsonCommand, getGuildInfo_BlackCall);
    }

    bool getGuildInfo_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;

            LitJson.JsonData guildInfoData = jsonData.Data;
            Init();
            return true;
        }
        else
        {
            Log.log("当前没有行会");
            CQGameVariable.myCQGuildData = null;
            // FindObjectOfType gives null when no active experienceCon exists, hence the null
            // check.
            var Exp = UnityEngine.Object.FindObjectOfType<experienceCon>();
            if (Exp != null)
            {
                Exp.GUILDBUTres();
            }
            return false;
        }
    }
    public void Init()
    {
       CQGuildData myCQGuildData = CQGameVariable.myCQGuildData;
        
    }

    public void closeBUT()
    {
        this.gameObject.SetActive(false);
    }

    public void BUT1()
    {
        chengyuanObj.SetActive(true);
        shenqingObj.SetActive(false);
        // Child 0 of each tab button acts as its selected marker, and exactly one of the two is
        // shown.
        But1.transform.GetChild(0).gameObject.SetActive(true);
        But2.transform.GetChild(0).gameObject.SetActive(false);
    }

    public void BUT2()
    {
        chengyuanObj.SetActive(false);
        shenqingObj.SetActive(true);
        But1.transform.GetChild(0).gameObject.SetActive(false);
        But2.transform.GetChild(0).gameObject.SetActive(true);
    }
}
