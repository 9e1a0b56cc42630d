/*
 * Boss activity panel. Start wires the close button and builds one entry per activity row 7 to 9,
 * naming each entry by its row ID. Clicking an entry calls RightBtnEvent, which parses that name
 * back into an ID so SetOnValue can fill the detail texts from the activity and activity-word
 * tables. OnEnable shows row 7 each time the panel opens. ItemEvent maps names 1 to 3 onto rows 7
 * to 9 and teleports to a map ID read from that row's end condition.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class orgeCon : MonoBehaviour
{
    public Button closeButton;

    public Text title;
    public GameObject Content;
    public Text title_2;
    public Text time_2;
    public Text boss_2;
    public Text diaoluo_2;
    public Text tiaojian_2;
    /// <summary>
    /// Row shown on every enable; nothing in this class changes it.
    /// </summary>
    int type = 7;
    public Button jinruBtn;

    public void OnEnable()
    {
        // Runs on each activation, so the details go back to row 7 rather than the last clicked
        // entry.
        SetOnValue(type);
    }
    void Start()
    {
        closeButton.onClick.AddListener(closeButtonOnClick);
        InitData();
    }


    void InitData()
    {
        title.text = "Boss活动";
        for (int i = 0; i < 3; i++)
        {
            GameObject China = GameAuxiliary.getPrefab("Global/ui/activity/Square", Content);
            // The entry's name doubles as its row ID and is read back by RightBtnEvent.
            China.name = (i + 7).ToString();
            WW.cq_info_activity table = WW.GameData.getInstance.getTableByID<WW.cq_info_activity>(WW.TABLE_NAME.cq_info_activity, i + 7);
            string[] strs = UtilTools.splitStrs(table.Title, '|', StringSplitOptions.RemoveEmptyEntries);

            SquareCon con = China.GetComponent<SquareCon>();
            string openType = "";
            string open1 = "";
            // The first '#' field of TaskOpen picks the label: 1 is level-gated with no hours, 2
            // is daily with a begin-end hour span, anything else opens directly.
            int num = int.Parse(UtilTools.splitStrs(table.TaskOpen, '#', StringSplitOptions.RemoveEmptyEntries)[0]);
            if (num == 1)
            {
                openType = "等级开启";
                open1 = "";
            }
            else if (num == 2)
            {
                openType = "每日开启";
                open1 = table.BeginTimeHour + "-" + table.EndTimeHour;
            }
            else
            {
                openType = "直接开启";
            }
            // SquareCon receives the title first, then the hour span, then the open-type label.
            con.SetValue(table.Title, open1, openType, "");
            Button btn = China.GetComponent<Button>();
            // btn is declared inside the loop body, so each listener captures its own entry.
            btn.onClick.AddListener(() => { RightBtnEvent(btn.gameObject); });
        }
    }


    public void SetOnValue(int actid)
    {
        WW.cq_info_activity activitytable = WW.GameData.getInstance.getTableByID<WW.cq_info_activity>(WW.TABLE_NAME.cq_info_activity, actid);
        title_2.text = activitytable.Title;
        time_2.text = activitytable.BeginTimeHour + "-" + activitytable.EndTimeHour;
        // The activity row's Content field holds the ID of its activity-word row.
        WW.cq_info_activity_word ActivityWordtable = WW.GameData.getInstance.getTableByID<WW.cq_info_activity_word>(WW.TABLE_NAME.cq_info_activity_word, int.Parse(activitytable.Content));
        // Name needs at least two '|' parts, boss then drop, and Desc at least three condition
        // lines, or the indexing below throws.
        string[] strs = UtilTools.splitStrs(ActivityWordtable.Name, '|', StringSplitOptions.RemoveEmptyEntries);
        boss_2.text = strs[0];
        diaoluo_2.text = strs[1];
        string[] strs1 = UtilTools.splitStrs(ActivityWordtable.Desc, '|', StringSplitOptions.RemoveEmptyEntries);
        tiaojian_2.text = strs1[0] + "\n" + strs1[1] + "\n" + strs1[2];
    }

    public void RightBtnEvent(GameObject go)
    {
        SetOnValue(int.Parse(go.name));
    }

    public void ItemEvent(GameObject go)
    {
        Log.error("go.name:" + go.name);
        int typenum = 0;
        if (go.name == "1" || go.name == "2" || go.name == "3")
        {
            // Entry names 1, 2 and 3 become rows 7, 8 and 9; any other name is logged and ignored.
            typenum = int.Parse(go.name) + 6;
        }
        else
        {
            Log.error(GameVariable.TipLog);
            return;
        }
        WW.cq_info_activity table = WW.GameData.getInstance.getTableByID<WW.cq_info_activity>(WW.TABLE_NAME.cq_info_activity, typenum);
        // The third '#' field of EndCondition is the map ID handed to teleporMap.
        int num = int.Parse(UtilTools.splitStrs(table.EndCondition, '#', StringSplitOptions.RemoveEmptyEntries)[2]);

                Log.error("跳转到" + num + "界面");
                BriraTroHelper.instance.teleporMap(num, 0);
    }
    private void closeButtonOnClick()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }

}
