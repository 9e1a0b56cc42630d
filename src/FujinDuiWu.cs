/*
 * Models team members and nearby-team rows from server JSON, and drives a list of nearby teams the
 * player can ask to join. InitPanel turns each JSON entry into a duiwuJianData, reuses or creates
 * a row under fujinParent for it, fills the row's texts through InitChengYuan and hands the row's
 * fujinduiwuchengyuan its role id. Join requests go through a shared StringBuilder of
 * '|'-terminated ids, which applyJoinTeam sends as the leaderId parameter of team.applyJoinTeam.
 * DuiWuRoleData and DuiWuData hold one team's members for other panels, such as MyZuDui.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

using WW;
using System.Text;

/// <summary>
/// One team member's fields, filled from a JSON object by initDuiWu or, for a subset of them, by
/// initDuiWu2.
/// </summary>
public class DuiWuRoleData
{
    int level;
    public int Level
    {
        get { return level; }
        set { level = value; }
    }

    int job;
    public int Job
    {
        get { return job; }
        set { job = value; }
    }

    /// <summary>
    /// Computed from Job on each read: jobs 1 and 2, 3 and 4, and 5 and 6 each share one label. Any
    /// other value, including 0 from an unset field, yields an empty string.
    /// </summary>
    public string JobStr
    {
        get
        {
            string jobs = "";
            switch (Job)
            {
                case 1:
                case 2:
                    jobs = "战士";
                    break;
                case 3:
                case 4:
                    jobs = "法师";
                    break;
                case 5:
                case 6:
                    jobs = "道士";
                    break;
            }
            return jobs;
        }



    }

    string name;
    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    string gongHuiName;
    public string GuildName
    {
        get { return gongHuiName; }
        set { gongHuiName = value; }
    }
    int roleId;
    public int RoleId
    {
        get { return roleId; }
        set { roleId = value; }
    }

    int pos;
    public int Pos
    {
        get { return pos; }
        set { pos = value; }
    }
    int online;
    public int Online
    {
        get { return online; }
        set { online = value; }
    }

    int ce;
    public int Ce
    {
        get { return ce; }
        set { ce = value; }
    }
    int hp;
    public int Hp
    {
        get { return hp; }
        set { hp = value; }
    }

    int maxHp;
    public int MaxHp
    {
        get { return maxHp; }
        set { maxHp = value; }
    }

    /// <summary>
    /// Reads every field from the JSON object by key; the guildName key is stored in gongHuiName.
    /// </summary>
    public void initDuiWu(JsonData trueData)
    {
        level = UtilJson.getInt(trueData, "level");
        job = UtilJson.getInt(trueData, "job");
        name = UtilJson.getStr(trueData, "name");
        gongHuiName = UtilJson.getStr(trueData, "guildName");
        roleId = UtilJson.getInt(trueData, "roleId");
        pos = UtilJson.getInt(trueData, "pos");
        online = UtilJson.getInt(trueData, "online");
        ce = UtilJson.getInt(trueData, "ce");
        hp = UtilJson.getInt(trueData, "hp");
        maxHp = UtilJson.getInt(trueData, "maxHp");
    }

    /// <summary>
    /// Refreshes only name, guild name, role id and ce; level, job, pos, online, hp and maxHp keep
    /// whatever they held before.
    /// </summary>
    public void initDuiWu2(JsonData trueData)
    {
        name = UtilJson.getStr(trueData, "name");
        gongHuiName = UtilJson.getStr(trueData, "guildName");
        roleId = UtilJson.getInt(trueData, "roleId");
        ce = UtilJson.getInt(trueData, "ce");
    }
}

/// <summary>
/// One team: its id through TemaId1 and its members in duiwuListRole, which MyZuDui sorts by Pos
/// before display.
/// </summary>
public class DuiWuData
{
    int TemaId;
    public int TemaId1
    {
        get { return TemaId; }
        set { TemaId = value; }
    }
    public System.Collections.Generic.List<DuiWuRoleData> duiwuListRole = new System.Collections.Generic.List<DuiWuRoleData>();

}

/// <summary>
/// Display data for one nearby team row; jobStr holds '|'-separated entries that jobStrCount
/// counts.
/// </summary>
public class duiwuJianData
{
    string name;
    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    string guildName;
    public string GuildName
    {
        get { return guildName; }
        set { guildName = value; }
    }

    int level;
    public int Level
    {
        get { return level; }
        set { level = value; }
    }

    string jobStr;
    public string JobStr
    {
        get { return jobStr; }
        set { jobStr = value; }
    }
    int roleId;
    public int RoleId
    {
        get { return roleId; }
        set { roleId = value; }
    }
    public void initDuiwuJianData(JsonData duiwu)
    {
        name = UtilJson.getStr(duiwu, "name");
        guildName = UtilJson.getStr(duiwu, "guildName");
        level = UtilJson.getInt(duiwu, "level");
        roleId = UtilJson.getInt(duiwu, "roleId");
        jobStr = UtilJson.getStr(duiwu, "jobStr");
    }
}

/// <summary>
/// Singleton panel listing nearby teams; the children of fujinParent are the rows, and they are
/// reused across refreshes.
/// </summary>
public class FujinDuiWu : MonoSingleton<FujinDuiWu>
{

    public Button ApplyBut;
    public Toggle _zidongToggle;
    public Transform fujinParent;
    public Button allApplyBut;



    /// <summary>
    /// Ids queued for one join request, each followed by '|'. shengqingJiatu clears it,
    /// OnToggleClick appends to it and applyJoinTeam reads it.
    /// </summary>
    StringBuilder strbuild = new StringBuilder();

    public void Start()
    {
    }
    public void ApplyBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
    }

    public void AllApplyBUT()
    {

    }


    /// <summary>
    /// Makes the first teams.Count rows under fujinParent match the JSON array. Existing rows are
    /// refilled in place, extra ones are hidden, and missing ones are created from the
    /// fujinduiwuchengyuan UI prefab. With 5 rows and 3 teams, rows 0 to 2 are filled and rows 3
    /// and 4 are hidden. With 3 rows and 5 teams, rows 0 to 2 are filled and two rows are created.
    /// With equal counts the else branch fills every row and creates none.
    /// </summary>
    public void InitPanel(JsonData teams)
    {
        
        if (fujinParent.childCount > 0)
        {
            if (fujinParent.childCount > teams.Count)
            {
                for (int i = 0; i < teams.Count; i++)
                {
                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);
                    Transform tran = fujinParent.GetChild(i);
                    InitChengYuan(tran, duiwudata);
                    fujinduiwuchengyuan fujin = tran.GetComponent<fujinduiwuchengyuan>();
                    if(fujin!=null)
                    {
                        // The row's own join button later sends a request for this role id.
                        fujin.init(duiwudata.RoleId);
                    }
                }

                // Hidden rows stay children, so the next call can reuse them; InitChengYuan
                // reactivates them.
                for (int i = teams.Count; i < fujinParent.childCount; i++)
                {
                    fujinParent.GetChild(i).gameObject.SetActive(false);
                }

            }
            else
            {
                for (int i = 0; i < fujinParent.childCount; i++)
                {
                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);
                    Transform tran = fujinParent.GetChild(i);
                    InitChengYuan(tran, duiwudata);
                    fujinduiwuchengyuan fujin = tran.GetComponent<fujinduiwuchengyuan>();
                    if (fujin != null)
                    {
                        fujin.init(duiwudata.RoleId);
                    }
                }
                for (int i = fujinParent.childCount; i < teams.Count; i++)
                {
                    // SetParent keeps the world transform by default, so the local scale is reset
                    // to one to match the reused rows.
                    GameObject go = GameAuxiliary.getPrefabUI("fujinduiwuchengyuan");
                    go.transform.SetParent(fujinParent);
                    go.transform.localScale = Vector3.one;

                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);

                    InitChengYuan(go.transform, duiwudata);
                    fujinduiwuchengyuan fujin = go.GetComponent<fujinduiwuchengyuan>();
                    if (fujin != null)
                    {
                        fujin.init(duiwudata.RoleId);
                    }
                }
            }

        }
        else
        {
            // When there are no rows yet, every entry gets a new prefab row.
            for (int i = 0; i < teams.Count; i++)
            {
                GameObject go = GameAuxiliary.getPrefabUI("fujinduiwuchengyuan");
                go.transform.SetParent(fujinParent);
                go.transform.localScale = Vector3.one;
                duiwuJianData duiwudata = new duiwuJianData();
                duiwudata.initDuiwuJianData(teams[i]);
                InitChengYuan(go.transform, duiwudata);
                fujinduiwuchengyuan fujin = go.GetComponent<fujinduiwuchengyuan>();
                if (fujin != null)
                {
                    fujin.init(duiwudata.RoleId);
                }
            }
        }
        
    }

    /// <summary>
    /// Activates the row, then writes the name into child 1, the level into child 2 and the
    /// jobStrCount result into child 4. The row prefab must keep that child order.
    /// </summary>
    public void InitChengYuan(Transform tran, duiwuJianData _duiwu)
    {
        tran.gameObject.SetActive(true);
        tran.GetChild(1).GetComponent<Text>().text = _duiwu.Name;
        tran.GetChild(2).GetComponent<Text>().text = _duiwu.Level.ToString();
        tran.GetChild(4).GetComponent<Text>().text = (jobStrCount(_duiwu.JobStr)).ToString();
    }

    /// <summary>
    /// Counts from 1 and adds one for each split part that is not "0". With parts "3", "0" and "5",
    /// k ends at 3. If the split yields no parts, the result is 1.
    /// </summary>
    public int jobStrCount(string  jobStrs)
    {
        int k = 1;
        string[] strs1 = UtilTools.splitStrs(jobStrs, '|', System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0;i< strs1.Length;i++)
        {
            if(strs1[i] !="0")
            k++;
        }
        return k;
    }


    /// <summary>
    /// Sends a request for one team only. Any ids queued by toggles are discarded first, so the
    /// parameter is a single id such as "42|".
    /// </summary>
    public void shengqingJiatu(int id)
    {
        strbuild.Clear();
        strbuild.Append(id.ToString() + "|");
        applyJoinTeam();
    }


    /// <summary>
    /// Plays the click sound, logs the new state and queues id for the next applyJoinTeam call.
    /// </summary>
    public void OnToggleClick(bool value, int id)
    {
        BriraTroHelper.instance.PlaySound(1);
        Debug.Log("toggle change " + (value == true ? "On" : "Off") + id);
        strbuild.Append(id.ToString() + "|");
    }
    /// <summary>
    /// Sends the queued ids, such as "12|7|", as one leaderId string. The builder is not cleared
    /// here, so the same ids go out again until shengqingJiatu clears it.
    /// </summary>
    public void applyJoinTeam()
    {
        JsonCommand boardType = new JsonCommand("team.applyJoinTeam");
        boardType.appendParam("leaderId", strbuild.ToString());

        GameAuxiliary.sendDataWait(boardType, applyJoinTeam_BlackCall);
    }

    /// <summary>
    /// Returns the request's success flag and takes no other action.
    /// </summary>
    bool applyJoinTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }


}
