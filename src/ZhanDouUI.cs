/*
 * Builds and switches the battle control panels and drives the numeric sprites for the countdown,
 * turn timer and round display. ZhanDouUI creates its buttons once from a shared prefab: five on
 * the manual system panel and three on the auto panel. setAutoFight and initContrle then toggle
 * which panels are visible. Time, round and fight-state calls are forwarded to a ZhanDuoTime found
 * among its children, which draws two-digit numbers with zd_3_ digit sprites. Both countdowns run
 * on InvokeRepeating and stop themselves by cancelling when they reach zero.
 */
using System.Collections;
using UnityEngine;
using WW;

public class ZhanDouUI : MonoBehaviour
{
    public GameObject buPB;

    public GameObject skillGob;
    public GameObject sysGob;

    /// <summary>
    /// Makes init build the buttons only once, even if it is called again.
    /// </summary>
    private bool isInit;
    private ArrayList buttonList;

    public GameObject cancelGob;
    public UISprite showTime;

    private ArrayList cancelButtonList;

    private ArrayList skillList;

    private int time;

    /// <summary>
    /// Filled lazily by the first call to initTime, initRound or initFight.
    /// </summary>
    private ZhanDuoTime itZhanDuoTime;

    // Use this for initialization
    private void Start()
    {
        init();
    }


    private void init()
    {
        if (!isInit)
        {
            isInit = true;
            for (var i = 0; i < 5; i++)
            {
                // The system buttons are named 1000 to 1004, and buttonType equals the loop index.
                var gob = NGUITools.AddChild(sysGob, buPB);
                gob.name = (1000 + i).ToString();
                var zb = gob.GetComponent<ZhanDouButton>();
                zb.buttonType = i;
                if (i == 0)
                    zb.init("zd_1", "zd_1_4", UtilLabel.zhanDouButtonLabel(0));
                else if (i == 1)
                {
                    zb.init("zd_1", "zd_1_1", UtilLabel.zhanDouButtonLabel(6));
                    // Row 11 of info_role is fixed here. Its CommonSkill picks the skill for
                    // button 1, independent of the RoleId that is logged.
                    var info_role = GameData.getInstance.getTableByID<info_role>(TABLE_NAME.info_role, 11);
                    Log.error(info_role.CommonSkill + "  " + info_role.InfoID + "   " + GameVariable.Roler.Data.RoleId);
                    zb.skill = GameData.getInstance.getTableByID<info_skill>(TABLE_NAME.info_skill, info_role.CommonSkill);
                }
                else if (i == 2)
                    zb.init("zd_1", "zd_1_5", UtilLabel.zhanDouButtonLabel(5));
                else if (i == 3)
                    zb.init("zd_1", "zd_1_2", UtilLabel.zhanDouButtonLabel(7));
                else if (i == 4) zb.init("zd_1", "zd_1_3", UtilLabel.zhanDouButtonLabel(4));
                var button = zb.GetComponent<UIButton>();
            }

            // repositionNow makes the UIGrid lay out the new children on its next update.
            sysGob.GetComponent<UIGrid>().repositionNow = true;


            cancelButtonList = new ArrayList();

            // The auto-panel buttons reuse the names 1000 to 1002 under a different parent. Only
            // the first sets buttonType (10); the other two keep the prefab's value.
            for (var i = 0; i < 3; i++)
            {
                var gob = NGUITools.AddChild(cancelGob, buPB);
                gob.name = (1000 + i).ToString();
                cancelButtonList.Add(gob);
                var zdb = gob.GetComponent<ZhanDouButton>();

                if (i == 0)
                {
                    zdb.init("zd_1", "zd_1_4", UtilLabel.zhanDouButtonLabel(1));
                    zdb.initOnClick(this, "");
                    var button = zdb.GetComponent<UIButton>();
                    zdb.buttonType = 10;
                }
                else if (i == 1)
                {
                    zdb.init("zd_1", "zd_1_1", UtilLabel.zhanDouButtonLabel(8));
                    zdb.initOnClick(this, "");
                }
                else if (i == 2)
                {
                    zdb.init("zd_1", "zd_1_5", UtilLabel.zhanDouButtonLabel(9));
                    zdb.initOnClick(this, "");
                }
            }
            cancelGob.GetComponent<UIGrid>().repositionNow = true;
        }
    }


    public void showTimeGo(int time)
    {
        // show decrements before it draws, hence the extra one. showTimeGo(3) stores 4, shows
        // zd_6_3, zd_6_2 and zd_6_1 after 1, 2 and 3 seconds, then hides the sprite at 4 seconds
        // and calls onCountdownEnd.
        this.time = time + 1;
        // The first tick comes after 1 s, then every second until show cancels it.
        InvokeRepeating("show", 1, 1);
    }

    private void show()
    {
        time--;
        if (time > 0)
        {
            NGUITools.SetActive(showTime.gameObject, true);
            UtilPic.setUISprite("zd_6_" + time, showTime);
        }
        else
        {
            CancelInvoke("show");
            NGUITools.SetActive(showTime.gameObject, false);
            onCountdownEnd();
        }
    }

    private void onCountdownEnd()
    {
    }

    /// <summary>
    /// Restores the manual view and hides any buttons already held in buttonList. skillList is
    /// replaced with a fresh list on every call.
    /// </summary>
    public void initContrle(bool isRole)
    {
        NGUITools.SetActive(cancelGob, false);
        NGUITools.SetActive(skillGob, true);
        NGUITools.SetActive(sysGob, true);

        if (buttonList != null)
            foreach (GameObject gob in buttonList)
                NGUITools.SetActive(gob, false);
        if (buttonList == null) buttonList = new ArrayList();

        skillList = new ArrayList();
    }

    public void setAutoFight(bool isAuto)
    {
        // Auto mode shows only the cancel panel, and manual mode shows only the skill and system
        // panels.
        NGUITools.SetActive(cancelGob, isAuto);
        NGUITools.SetActive(skillGob, !isAuto);
        NGUITools.SetActive(sysGob, !isAuto);
    }


    private void talnetSkill(GameObject a)
    {
    }


    private void smallSkill(GameObject a)
    {
    }


    public void initTime(int time)
    {
        // GetComponentInChildren searches this object and its active children.
        if (itZhanDuoTime == null)
            itZhanDuoTime = gameObject.GetComponentInChildren<ZhanDuoTime>();
        Log.error("initTime time " + time);
        itZhanDuoTime.initTime(time);
    }

    public void initRound(int round, int maxRound)
    {
        if (itZhanDuoTime == null)
            itZhanDuoTime = gameObject.GetComponentInChildren<ZhanDuoTime>();
        itZhanDuoTime.initRound(round, maxRound);
    }

    public void initFight()
    {
        if (itZhanDuoTime == null)
            itZhanDuoTime = gameObject.GetComponentInChildren<ZhanDuoTime>();
        itZhanDuoTime.initFight();
    }
}

public class ZhanDuoTime : MonoBehaviour
{
    public GameObject GobTime;
    public GameObject GobFighting;
    public UISprite title;

    public UISprite time10;
    public UISprite time1;
    public UISprite[] round;
    public UISprite[] roundMax;
    private int time;

    public void initTime(int time)
    {
        NGUITools.SetActive(GobTime, true);
        NGUITools.SetActive(GobFighting, false);
        this.time = time;
        Log.warn("time " + this.time);
        // The delay of 0 draws the starting value at once, then draws again every second.
        InvokeRepeating("goTime", 0, 1);
    }

    public void initFight()
    {
        NGUITools.SetActive(GobFighting, true);
        NGUITools.SetActive(GobTime, false);
        // Unlike initFighting, this also stops the turn countdown.
        CancelInvoke("goTime");
    }

    /// <summary>
    /// Draws the last two digits, then decrements. initTime(25) shows 25, 24 and so on down to 01,
    /// and the tick at 0 only cancels, so 01 stays on screen. A start of 125 is drawn as 2 and 5.
    /// </summary>
    private void goTime()
    {
        if (time <= 0)
        {
            CancelInvoke("goTime");

            return;
        }

        var drt = time % 10;
        UtilPic.setUISprite("zd_3_" + drt, time1);

        var shi = time / 10 % 10;
        UtilPic.setUISprite("zd_3_" + shi, time10);

        time--;
    }

    public void initFighting()
    {
        // Swaps the panels like initFight but leaves goTime running.
        NGUITools.SetActive(GobTime, false);
        NGUITools.SetActive(GobFighting, true);
    }

    public void initRound(int round, int maxRound)
    {
        goRound(0, round);
        goRound(1, maxRound);
    }

    /// <summary>
    /// Type 0 writes the current-round sprites and any other type the maximum-round ones. Index 1
    /// holds the units digit and index 0 the tens, so each array needs two entries. Round 7 draws
    /// zd_3_0 and zd_3_7.
    /// </summary>
    private void goRound(int type, int round)
    {
        UISprite[] rounds;
        if (type == 0)
            rounds = this.round;
        else
            rounds = roundMax;
        var drt = round % 10;
        UtilPic.setUISprite("zd_3_" + drt, rounds[1]);
        var s = round / 10 % 10;
        UtilPic.setUISprite("zd_3_" + s, rounds[0]);
    }
}
