/*
 * Drives one head portrait: the health and mana bars, the level, the job icon, the race and name
 * labels, and a click handler. initHead first calls go, which instantiates the Prefab/ProgressBar
 * resource once under xueGob and once under lanGob. It then gives each bar's Progress component
 * its max and current values. setJob, setName and setRoler are independent setters, and setJob
 * looks the job up in the info_role table. showInfo either shows a tip while fighting or opens the
 * state scene.
 */
using UnityEngine;
using WW;
using System;

public class Headbase : MonoBehaviour
{

    public GameObject xueGob;
    public GameObject lanGob;


    public UITexture head;
    public UILabel level;

    public UISprite jobGob;
    public UILabel roleNameGob;

    public UILabel raceLabel;


    bool isInit;
    //头像种类    true  角色头像     false    宠物头像
    bool isRole;

    GameObject itXue;
    GameObject itLan;

    public Roler roler;


    void Start() {

    }
    // ----------------------------------------------------------
    /// <summary>
    /// 头像初始化
    /// </summary>
    /// <param name="isRole">自己还是宠物    </param>
    /// <param name="headName">头像</param>
    /// <param name="level">等级</param>
    /// <param name="xueCurrent">血量</param>
    /// <param name="xueMax">血量最大值</param>
    /// <param name="lanCurrent">蓝量</param>
    /// <param name="lanMax">蓝量最大值</param>  
    // ----------------------------------------------------------
    public void initHead(bool isRole,string headName, int level, int xueCurrent, int xueMax, int lanCurrent, int lanMax) {
        // go must run first: itXue and itLan stay null until it creates them, and the Progress
        // lookups below need them.
        go();
        this.isRole = isRole;
        // Progress.init takes the maximum before the current value, which is the reverse of
        // initHead's parameter order.
        itXue.GetComponent<Progress>().init(xueMax, xueCurrent);
        itLan.GetComponent<Progress>().init(lanMax, lanCurrent);

        // The parameter level hides the UILabel field of the same name, so this. is needed to
        // reach the label.
        this.level.text = level.ToString();
    }



    void go() {
        // isInit limits bar creation to the first initHead call. Later calls only refresh the
        // values.
        if (isInit == false) {
            isInit = true;

            if (itXue == null) {
                itXue = UnityEngine.Object.Instantiate(Resources.Load("Prefab/ProgressBar")) as UnityEngine.GameObject;
                itXue.gameObject.transform.parent = xueGob.transform;
                itXue.gameObject.transform.localScale = new Vector3(1, 1, 1);
                // Both bars are set up the same way except for the sprite name, which is xuetiao
                // here and lantiao for mana.
                itXue.GetComponent<Progress>().initPic("xuetiao", 7, false, 102, 18);
                itXue.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }

            if (itLan == null) {
                itLan = UnityEngine.Object.Instantiate(Resources.Load("Prefab/ProgressBar")) as UnityEngine.GameObject;
                itLan.gameObject.transform.parent = lanGob.transform;
                itLan.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itLan.GetComponent<Progress>().initPic("lantiao", 7, false, 102, 18);
                itLan.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }

        }

    }
    //头像点击事件
    public void showInfo()
    {
        // While a fight is running the state screen is not opened, and a translated tip is shown
        // instead.
        if (GameVariable.IsFight) {
            WW.UtilTips.showTips(GameTranslation.getTranslationStr(800094), false);
        }else {
            // Outside fights the main UI is hidden before the 8_Use_State_Layer scene is created.
            WW.SceneManagers.showMainUi(false);
            GameAuxiliary.createScene("8_Use_State_Layer");
        }


    }

    // ----------------------------------------------------------
    /// <summary>
    /// 设置职业头像
    /// </summary>
    /// <param name="jobId"></param>
    // ----------------------------------------------------------

    public void setJob(int jobId) {
        //头像部分动态赋值
        if (jobGob != null) {
            Log.warn(jobId);
            // jobId is used directly as the info_role row key. The same row supplies both the race
            // name and the job sprite.
            info_role info = GameData.getInstance.getTableByID<info_role>(TABLE_NAME.info_role, jobId);
            if (raceLabel != null)
                raceLabel.text = info.Name;
            UtilPic.setUISprite(info.Pic,jobGob);
        }
    }
    // ----------------------------------------------------------
    /// <summary>
    /// 设置名字
    /// </summary>
    /// <param name="name"></param>
    // ----------------------------------------------------------

    public void setName(string name) {
        //角色名字的权限赋值
        if (roleNameGob != null) {
            roleNameGob.text = name;
        }
    }

    public void setRoler(Roler temp) {
        roler = temp;
    }

}
