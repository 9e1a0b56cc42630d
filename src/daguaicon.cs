/*
 * Shows two tabs of map entries, normal and special, built from cq_info_ordbrumap rows of Type 1
 * and Type 2. The player can teleport to an entry's map when its entry conditions hold. Each tab's
 * entries are created, in sorted order, the first time the tab is selected. Later selections, and
 * the end of each build, call RefData. RefData redraws the currency label and the condition
 * summaries of the tab chosen by maptype. Openobj_1 and Openobj_2 set maptype and must run before
 * InitData so the right list is refreshed. Clicking an entry goes through JoinEvent, which checks
 * the teleport limit string with Justtel before teleporting.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;
using System;

public class daguaicon : MonoBehaviour {


    public Button closeButton;

    public Toggle[] tipbtnlist;

    public GameObject Content_1;
    public GameObject Content_2;

    public GameObject obj_1;
    public GameObject obj_2;

    /// <summary>
    /// Per-tab entry lists. Each stays null until its tab is first selected, and is then built once
    /// for the component's lifetime.
    /// </summary>
    private List<GameObject> obj_1List;
    private List<GameObject> obj_2List;


    private string[] tipbtnlists = { "普通地图", "特殊地图" };
    /// <summary>
    /// Selected tab, 1 or 2. RefData reads it to choose which list to refresh.
    /// </summary>
    private int maptype = 1;

    //拥有的元宝
    public Text yuanbaolabel;

    /// <summary>
    /// Row of the entry most recently clicked in JoinEvent.
    /// </summary>
    cq_info_ordbrumap curr_cq_info_ordbrumap;

    public void OnEnable() {
        // Always returns to the first tab on enable. Openobj_1 sets maptype to 1 before InitData
        // builds or refreshes that list.
        Openobj_1();
        InitData(1);
    }

    void Start() {
        closeButton.onClick.AddListener(closeButtonOnClick);
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
    }

    //------------------------开始-------------------------
    private void btn_1(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[0]);
            BriraTroHelper.instance.PlaySound(2);
        }
    }

    private void btn_2(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[1]);
            BriraTroHelper.instance.PlaySound(2);
        }
    }
    //------------------------结束-------------------------
    private void tipbtnlistClick(string strs) {
        // The label text picks the tab. Switching resets that tab's scroll, sets maptype, then
        // builds or refreshes its entries.
        if (strs == tipbtnlists[0]) {
            Openobj_1();
            InitData(1);
        } else if (strs == tipbtnlists[1]) {
            Openobj_2();
            InitData(2);
        }
    }


    /// <summary>
    /// Only the active toggle is on, and it is disabled so it can't be unchecked; the other toggle
    /// stays clickable.
    /// </summary>
    private void SetValue(bool istrue, bool istrue2) {
        tipbtnlist[0].isOn = istrue;
        tipbtnlist[1].isOn = istrue2;

        tipbtnlist[0].enabled = !istrue;
        tipbtnlist[1].enabled = !istrue2;

        obj_1.SetActive(istrue);
        obj_2.SetActive(istrue2);
    }

    private void Openobj_1() {
        //重置滚动条
        Content_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        SetValue(true, false);
        maptype = 1;
    }

    private void Openobj_2() {
        Content_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        SetValue(false, true);
        maptype = 2;
    }


    /// <summary>
    /// Any type other than 1 or 2 only logs an error.
    /// </summary>
    void InitData(int type) {
        if (type == 1) {
            //activity1数据
            if (obj_1List == null) {
                obj_1List = new List<GameObject>();
                SetValues(1, Content_1, obj_1List);
            } else {
                RefData();
            }
        } else if (type == 2) {
            if (obj_2List == null) {
                obj_2List = new List<GameObject>();
                SetValues(2, Content_2, obj_2List);
            } else {
                RefData();
            }
        } else {
            WW.Log.error("数据错误");
        }
    }

    private void SetValues(int type, GameObject Content, List<GameObject> objlist) {
        var mapinfos = GameData.getInstance.getTableAllData<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap);
        List<cq_info_ordbrumap> resList = new List<cq_info_ordbrumap>();
        foreach (cq_info_ordbrumap item in mapinfos.Values) {
            resList.Add(item);
        }
        // Copies every row into a list and sorts it with cq_info_ordbrumap.Compare, so entries
        // follow that order rather than table order.
        GameVariable.CommonSort<cq_info_ordbrumap>(resList, cq_info_ordbrumap.Compare);


        for (int i = 0; i < resList.Count; i++) {


            var item = resList[i];
            // Only rows of the requested Type get an entry.
            if (item.Type == type) {
                GameObject itGame = GameAuxiliary.getPrefab("Global/ui/activity/Square_2", Content);
                // The entry name holds the row Id, which RefData and JoinEvent parse back.
                itGame.name = item.Id.ToString();
                var comm = itGame.GetComponent<Square_2Con>();

                var cq_info_monsterattitem = GameData.getInstance.getTableByID<cq_info_monsteratt>(TABLE_NAME.cq_info_monsteratt, item.BassId);
                var monstername = "Boss " + GameColor.getQualityColorsUGUIStringLable(colorType.Orange, cq_info_monsterattitem.Name);

                var item_2 = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, item.Telid);
                string[] strings = UtilTools.splitStrs(item_2.TeleportationLimit, '|');

                // The summaries computed below are not passed to the entry here. RefData, called
                // at the end of this method, rebuilds and shows them.
                var overviewstr_1 = "进入等级 ";
                var overviewstr_2 = "需要元宝 ";
                var overviewstr_3 = "需要凭证:";

                var b1 = false;
                var b2 = false;
                var b3 = false;

                string s0 = "";
                string s1 = "";
                string s2 = "";

                // Each '|'-part of TeleportationLimit is 'kind#subtype#amount'. For example,
                // '1#0#30|2#2#200' reads as level 30 and 200 of currency sub-type 2.
                for (int j = 0; j < strings.Length; j++) {
                    string[] strings2 = UtilTools.splitStrs(strings[j], '#');

                    var a0 = int.Parse(strings2[0]);
                    var a1 = int.Parse(strings2[1]);
                    var a2 = int.Parse(strings2[2]);

                    if (a0 == 1) {
                        //等级
                        s0 = a2 + "级";
                        s0 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s0);
                        overviewstr_1 += s0;

                        b1 = true;
                    } else if (a0 == 2) {
                        //元宝
                        if (a1 == 2) {
                            s1 = a2.ToString();
                            s1 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s1);
                            overviewstr_2 += s1;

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

                // Missing condition kinds fall back to default texts.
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

                comm.SetValue(item.Name, monstername, item.EquipInfo, item.MapPic, item.Des);

                var btn = comm.btns.GetComponent<Button>();
                // The button's parent is the entry root, whose name holds the row Id.
                btn.onClick.AddListener(() => {
                    JoinEvent(btn.transform.parent.gameObject);
                });
                objlist.Add(itGame);
            }


        }
        // Fills the summaries for the list just built. This relies on maptype already pointing at
        // this tab, which holds when Openobj_1 or Openobj_2 runs first.
        RefData();
    }

    /// <summary>
    ///  刷新数据
    /// </summary>
    public void RefData() {

        // Reads the diamond amount from CqCurrencyData on every refresh, so the label follows the
        // current holding.
        yuanbaolabel.text = "当前元宝:" + WW.GameColor.getQualityColorsUGUIStringLable(colorType.Green, CQGameVariable.CqCurrencyData[cqCurrency.diamond].ToString());

        List<GameObject> objlist = null;
        // Any maptype other than 1 refreshes the special-map list.
        if (maptype == 1) {
            objlist = obj_1List;
        } else {
            objlist = obj_2List;
        }


        if (objlist != null) {
            for (int i = 0; i < objlist.Count; i++) {
                Square_2Con comm = objlist[i].GetComponent<Square_2Con>();

                // Looks the row up again from the entry's name rather than keeping a reference per
                // entry.
                var item = GameData.getInstance.getTableByID<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap, int.Parse(comm.name));
                var item_2 = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, item.Telid);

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

                    // Kind 1 is a level requirement. The appended text is what
                    // CQGameSet.ConLabelColor returns for 11 and the amount.
                    if (a0 == 1) {
                        //等级
                        s0 = a2 + "级";
                        s0 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s0);
                        s0 = CQGameSet.ConLabelColor(11, a2);
                        overviewstr_1 += s0;

                        b1 = true;
                    } else if (a0 == 2) {
                        //元宝
                        if (a1 == 2) {
                            s1 = a2.ToString();
                            s1 = GameColor.getQualityColorsUGUIStringLable(colorType.Green, s1);
                            overviewstr_2 += s1;
                            s1 = CQGameSet.ConLabelColor(a1, a2);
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

                // Shows the level and currency summaries on the entry.
                comm.SetActiveValue(overviewstr_1, overviewstr_2);

            }
        }
    }

    /// <summary>
    /// 进入活动
    /// </summary>
    public void JoinEvent(GameObject go) {

        // The click sound plays before any check, even when the teleport is refused.
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);


        int actid_1 = int.Parse(go.name);
        curr_cq_info_ordbrumap = GameData.getInstance.getTableByID<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap, actid_1);
        int telid = curr_cq_info_ordbrumap.Telid;
        // With a Telid of 0 the click does nothing beyond the sound.
        if (telid != 0) {
            var cinfott = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, telid);
            if (Justtel(cinfott.TeleportationLimit)) {
                WW.Log.error("跳转到" + telid + "界面");
                // After teleporting, RefData redraws the currency label and the current tab's
                // summaries.
                BriraTroHelper.instance.teleporMap(telid, 0);
                RefData();
            }
        }
    }

    /// <summary>
    /// Returns true only when every condition in the '|'-separated limit string is met. The first
    /// failed condition shows a tip and returns false, and an unknown kind or currency sub-type
    /// also fails. Example: with '1#0#40|2#2#500', a level-45 player holding 300 diamonds passes
    /// the level check and fails at the diamond check.
    /// </summary>
    public bool Justtel(string str) {

        Log.error("str:"+str);


        string[] strings = UtilTools.splitStrs(str, '|');

        // When splitting yields no parts the loop is skipped and the result is true.
        if (strings.Length != 0) {
            for (int i = 0; i < strings.Length; i++) {
                string[] strings2 = UtilTools.splitStrs(strings[i], '#');

                int num0 = int.Parse(strings2[0]);
                int num1 = int.Parse(strings2[1]);
                int num2 = int.Parse(strings2[2]);


                if (num0 == 1) {
                    //等级
                    if (CQGameVariable._cqRoleBase.Level < num2) {
                        UGUIUtilTips.showTips("等级不够!");
                        return false;
                    }
                } else if (num0 == 2) {
                    //货币
                    if (num1 == 2) {
                        // Sub-type 2 is checked against diamond and sub-type 8 against godPoint.
                        // In both cases a holding equal to the amount passes.
                        if (CQGameVariable.CqCurrencyData[cqCurrency.diamond] < num2) {
                            UGUIUtilTips.showTips("元宝不够!");
                            return false;
                        }
                    } else if (num1 == 8) {
                        if (CQGameVariable.CqCurrencyData[cqCurrency.godPoint] < num2) {
                            UGUIUtilTips.showTips("神域值不够!");
                            return false;
                        }
                    } else {
                        UGUIUtilTips.showTips("该类型还未实现!");
                        return false;
                    }

                } else if (num0 == 3) {
                    //道具
                    if (UtilJsonData.getPropEx(83) != null) {
                        // Kind 3 checks the count of prop 83 whatever the sub-type field says; a
                        // missing prop fails the same way as a short count.
                        if (UtilJsonData.getPropEx(83).Num < num2) {
                            UGUIUtilTips.showTips("火龙凭证不足");
                            return false;
                        }
                    } else {
                        UGUIUtilTips.showTips("火龙凭证不足!");
                        return false;
                    }

                } else {
                    // Any kind other than 1, 2 or 3 refuses the teleport.
                    UGUIUtilTips.showTips("该类型还未实现!");
                    return false;
                }
            }
        }
        return true;
    }

    private void closeButtonOnClick() {
        if (this.gameObject != null) {
            // Hides the panel without destroying it, so both entry lists are reused on the next
            // enable.
            this.gameObject.SetActive(false);
            BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        }
    }
}
