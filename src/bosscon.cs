/*
 * Shows a boss-activity panel. On each enable it scrolls the list back to the start and builds
 * Square_2 entries from the cq_info_ordbrumap rows whose Type is 3. The entries are built once and
 * only refreshed after that. The header texts are filled from cq_info_activity row 7. Each entry's
 * button passes its entry object to JoinEvent, and the object's name holds the ordbrumap Id.
 * getTimeStat reads the shared curr_info_activity to set the button label and decide whether to
 * teleport. SetOnValue and JoinEvent both overwrite curr_info_activity, so one of them must run
 * before getTimeStat.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;
using System;
using DG.Tweening;

public class bosscon : MonoBehaviour {
    public Button closeButton;
    public GameObject Content;
    public Text title_2;
    public Text time_2;
    public Text boss_2;
    public Text diaoluo_2;
    public Text tiaojian_2;

    public Button jinruBtn;
    public Text jinruBtnText;

    /// <summary>
    /// Instantiated entries. This stays null until the first InitData(3) builds them; after that
    /// InitData only refreshes, so entries are created once per component lifetime.
    /// </summary>
    private List<GameObject> obj_1List;

    private cq_info_activity curr_info_activity;
    /// <summary>
    /// Activity table id that OnEnable passes to SetOnValue on every enable.
    /// </summary>
    int type = 7;
    /// <summary>
    /// Button labels indexed by the state getTimeStat returns: 0 outside the date range, 1 before
    /// the daily hour window, 2 inside it, 3 after it.
    /// </summary>
    string[] btndes = { "活动未开启", "活动即将开始", "进入活动", "活动已结束" };

    public void OnEnable() {
        // Resets the scroll content to its start each time the panel opens.
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        // InitData builds or refreshes the entries first; SetOnValue then sets curr_info_activity
        // and the button label.
        InitData(3);
        SetOnValue(type);
    }

    void Start() {
        closeButton.onClick.AddListener(closeButtonOnClick);
    }

    void InitData(int type) {
        if (type == 3) {
            if (obj_1List == null) {
                obj_1List = new List<GameObject>();
                // SetValues ends by calling RefData, so the first build also fills the condition
                // summaries.
                SetValues(3, Content, obj_1List);
            } else {
                RefData();
            }
        } else {
            // Any type other than 3 only logs an error and builds nothing.
            WW.Log.error("数据错误");
        }
    }

    private void SetValues(int type, GameObject Content, List<GameObject> objlist) {
        // Walks the rows in table order with no sorting. A null row ends the loop, so any rows
        // after it are skipped.
        foreach (cq_info_ordbrumap item in GameData.getInstance.getTableAllData<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap).Values) {
            if (item == null) {
                break;
            }
            if (item.Type == type) {
                GameObject itGame = GameAuxiliary.getPrefab("Global/ui/activity/Square_2", Content);
                // The object name carries the row Id, so RefData and JoinEvent can parse the row
                // back with int.Parse.
                itGame.name = item.Id.ToString();
                var comm = itGame.GetComponent<Square_2Con>();

                // Looks up the boss by BassId to build the orange "Boss" name label shown on the
                // entry.
                var cq_info_monsterattitem = GameData.getInstance.getTableByID<cq_info_monsteratt>(TABLE_NAME.cq_info_monsteratt, item.BassId);
                var monstername = "Boss " + GameColor.getQualityColorsUGUIStringLable(colorType.Orange, cq_info_monsterattitem.Name);

                var item_2 = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, item.Telid);
                string[] strings = UtilTools.splitStrs(item_2.TeleportationLimit, '|');

                comm.SetValue(item.Name, monstername, item.EquipInfo, item.MapPic, item.Des);

                var btn = comm.btns.GetComponent<Button>();
                // The button sits directly under the entry root, so its parent is the object whose
                // name holds the row Id.
                btn.onClick.AddListener(() => {
                    JoinEvent(btn.transform.parent.gameObject);
                });
                objlist.Add(itGame);
            }


        }
        RefData();
    }

    /// <summary>
    ///  刷新数据
    /// </summary>
    public void RefData() {
        // Only the Type 3 list exists here. When it is still null nothing is refreshed.
        var objlist = obj_1List;
        if (objlist != null) {
            for (int i = 0; i < objlist.Count; i++) {
                Square_2Con comm = objlist[i].GetComponent<Square_2Con>();

                var item = GameData.getInstance.getTableByID<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap, int.Parse(comm.name));
                var item_2 = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, item.Telid);

                // TeleportationLimit is a '|'-separated list of conditions, each made of three
                // '#'-separated integers: kind, sub-type and amount. For example, '1#0#50|2#2#100'
                // gives a level condition of 50 and a currency condition with sub-type 2 and
                // amount 100. A part with fewer than three fields makes the indexing below throw.
                string[] strings = UtilTools.splitStrs(item_2.TeleportationLimit, '|');

                var overviewstr_1 = "进入等级 ";
                var overviewstr_2 = "需要元宝 ";
                var overviewstr_3 = "需要凭证:";

                var b1 = false;
                var b2 = false;
                var b3 = false;

                string s0 = "";
                string s1 = "";
                string s2 = "";

                for (int j = 0; j < strings.Length; j++) {
                    string[] strings2 = UtilTools.splitStrs(strings[j], '#');

                    var a0 = int.Parse(strings2[0]);
                    var a1 = int.Parse(strings2[1]);
                    var a2 = int.Parse(strings2[2]);

                    // Kind 1 is a level requirement. The appended text is whatever
                    // CQGameSet.ConLabelColor returns for 11 and the amount.
                    if (a0 == 1) {
                        //等级
                        s0 = a2 + "级";
                        s0 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s0);
                        s0 = CQGameSet.ConLabelColor(11, a2);
                        overviewstr_1 += s0;

                        b1 = true;
                    } else if (a0 == 2) {
                        //货币
                        if (a1 == 2) {
                            s1 = a2.ToString();
                            s1 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s1);
                            overviewstr_2 += s1;

                            s1 = CQGameSet.ConLabelColor(2, a2);

                            b2 = true;
                        } else {
                            WW.Log.error("数据错误");
                        }
                    } else if (a0 == 3) {
                        //道具
                        if (a1 == 83) {
                            s2 = a2.ToString() + "个";
                            s2 = GameColor.getQualityColorsUGUIStringLable(colorType.White, s2);
                            overviewstr_3 += s2;

                            b3 = true;
                        } else {
                            WW.Log.error("数据错误");
                        }
                    }
                }

                // Any condition kind missing from the string falls back to a default text, so
                // every summary always ends with a value.
                if (!b1) {
                    s0 = "不限制等级";
                    s0 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s0);
                    overviewstr_1 += s0;
                }

                if (!b2) {
                    s1 = "免费";
                    s1 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s1);
                    overviewstr_2 += s1;
                }

                if (!b3) {
                    s2 = "不需要";
                    s2 = GameColor.getQualityColorsUGUIStringLable(colorType.White, s2);
                    overviewstr_3 += s2;
                }

                comm.SetActiveValue(overviewstr_1, overviewstr_2);

            }
        }
    }

    /// <summary>
    /// 设置活动界面值
    /// </summary>
    /// <param name="actid">活动表编号</param>
    public void SetOnValue(int actid) {
        // Sets the shared curr_info_activity that getTimeStat reads at the end of this method.
        curr_info_activity = GameData.getInstance.getTableByID<cq_info_activity>(TABLE_NAME.cq_info_activity, actid);

        title_2.text = curr_info_activity.Title;
        time_2.text = curr_info_activity.BeginTimeHour + "-" + curr_info_activity.EndTimeHour;

        // The activity's Content field holds a cq_info_activity_word id as text, parsed to an
        // integer here.
        var cq_info_activity_word = GameData.getInstance.getTableByID<cq_info_activity_word>(TABLE_NAME.cq_info_activity_word, int.Parse(curr_info_activity.Content));
        //处理数据
        string[] zijif2 = UtilTools.splitStrs(cq_info_activity_word.Name, '|');

        // Name must split into at least two '|' parts (boss text and drop text); fewer parts
        // throw.
        boss_2.text = zijif2[0];
        diaoluo_2.text = zijif2[1];


        // Desc must split into at least three '|' parts, which become three lines of the condition
        // text.
        string[] zijif3 = UtilTools.splitStrs(cq_info_activity_word.Desc, '|');

        tiaojian_2.text = zijif3[0] + "\n" + zijif3[1] + "\n" + zijif3[2];

        //显示按钮状态
        getTimeStat();
    }

    /// <summary>
    /// 进入活动
    /// </summary>
    public void JoinEvent(GameObject go) {
        // The entry's name is the ordbrumap row Id set in SetValues.
        int actid = int.Parse(go.name);
        WW.Log.error("actid:" + actid);
        var cq_info_ordbrumap = GameData.getInstance.getTableByID<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap, actid);
        // Replaces curr_info_activity with this entry's activity. From here on, getTimeStat and
        // the button label follow this activity instead of the one set by SetOnValue.
        curr_info_activity = GameData.getInstance.getTableByID<cq_info_activity>(TABLE_NAME.cq_info_activity, cq_info_ordbrumap.ActiveId);
        int state = getTimeStat();
        if (state == 2) {
            // The third '#'-separated field of EndCondition is the map id passed to teleporMap;
            // for example, 'x#y#1005' teleports to 1005.
            int v = int.Parse(UtilTools.splitStrs(curr_info_activity.EndCondition, '#')[2]);
            WW.Log.error("跳转到" + v + "界面");
            BriraTroHelper.instance.teleporMap(v, 0);
        } else {
            // Any state other than 2 only shows a tip built from the matching btndes label.
            UGUIUtilTips.showTips(btndes[state] + "!!!!!", true);
        }
    }


    /// <summary>
    /// Works in two steps. It first checks that now lies strictly between BeginTime and EndTime,
    /// then that the current time of day lies strictly between BeginTimeHour and EndTimeHour. It
    /// also writes the matching label to jinruBtnText as a side effect.
    /// </summary>
    public int getTimeStat() {
        //获取当前时间
        long times = UtilTime.ConvertStringToLong(DateTime.Now.ToString());
        //开始默认时间
        long times_1 = UtilTime.ConvertStringToLong(curr_info_activity.BeginTime);
        //结束的默认时间
        long times_2 = UtilTime.ConvertStringToLong(curr_info_activity.EndTime);

        // Both date bounds are exclusive, so at exactly BeginTime or EndTime the state is 0.
        if (times > times_1 && times < times_2) {
            //体活动时间内
            long currtime = UtilTime.ConvertStringToLong(DateTime.Now.ToLongTimeString().ToString());

            long times_3 = UtilTime.ConvertStringToLong(curr_info_activity.BeginTimeHour);
            //结束的默认时间
            long times_4 = UtilTime.ConvertStringToLong(curr_info_activity.EndTimeHour);

            // At exactly EndTimeHour or later the state is 3. At or before BeginTimeHour it falls
            // to the last branch, state 1.
            if (currtime > times_3 && currtime < times_4) {
                //进行中
                jinruBtnText.text = btndes[2];
                return 2;
            } else if (currtime >= times_4) {
                jinruBtnText.text = btndes[3];
                //已经结束了
                return 3;
            } else {
                jinruBtnText.text = btndes[1];
                //即将开始
                return 1;
            }
        } else {
            //这是未开启时间
            jinruBtnText.text = btndes[0];
            return 0;
        }
    }

    private void closeButtonOnClick() {
        if (this.gameObject != null) {
            // Hides the panel rather than destroying it, so the next OnEnable reuses the entries
            // already built.
            this.gameObject.SetActive(false);
            BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        }
    }
}
