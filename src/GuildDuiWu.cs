/*
 * Guild team list panel. InitPanel fills rows under guildParent from a JSON array, reusing, hiding
 * or creating rows from the same prefab the nearby list uses. Each row's toggle adds or removes
 * that team's role id in a shared '|'-terminated builder. ApplyBUT sends the builder's contents in
 * one team.applyJoinTeam request, so several teams can be asked at once.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

using WW;
using System.Text;

public class GuildDuiWu : MonoSingleton<GuildDuiWu>
{

    public Button ApplyBut;
    public Toggle _zidongToggle;
    public Transform guildParent;
    public Button allApplyBut;



    /// <summary>
    /// Selected role ids, each followed by '|', in the order their toggles were switched on.
    /// </summary>
    StringBuilder strbuild = new StringBuilder();

    public void Start()
    {
        ApplyBut.onClick.AddListener(ApplyBUT);
        allApplyBut.onClick.AddListener(AllApplyBUT);
    }
    public void ApplyBUT()
    {
        applyJoinTeam();
    }

    public void AllApplyBUT()
    {

    }


    public void InitPanel(JsonData teams)
    {
        // Cleared because InitChengYuan resets every shown row's toggle to off, so no selection
        // survives a refresh.
        strbuild.Length = 0;

        if (guildParent.childCount > 0)
        {
            if (guildParent.childCount > teams.Count)
            {
                for (int i = 0; i < teams.Count; i++)
                {
                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);
                    Transform tran = guildParent.GetChild(i);
                    InitChengYuan(tran, duiwudata);
                }

                for (int i = teams.Count; i < guildParent.childCount; i++)
                {
                    guildParent.GetChild(i).gameObject.SetActive(false);
                }

            }
            else
            {
                for (int i = 0; i < guildParent.childCount; i++)
                {
                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);
                    Transform tran = guildParent.GetChild(i);
                    InitChengYuan(tran, duiwudata);
                }
                // Creates the rows still missing when there are more teams than rows; with equal
                // counts nothing is created.
                for (int i = guildParent.childCount; i < teams.Count; i++)
                {
                    GameObject go = GameAuxiliary.getPrefabUI("fujinduiwuchengyuan");
                    go.transform.SetParent(guildParent);
                    go.transform.localScale = Vector3.one;

                    duiwuJianData duiwudata = new duiwuJianData();
                    duiwudata.initDuiwuJianData(teams[i]);

                    InitChengYuan(go.transform, duiwudata);
                }
            }

        }
        else
        {
            for (int i = 0; i < teams.Count; i++)
            {
                GameObject go = GameAuxiliary.getPrefabUI("fujinduiwuchengyuan");
                go.transform.SetParent(guildParent);
                go.transform.localScale = Vector3.one;
                duiwuJianData duiwudata = new duiwuJianData();
                duiwudata.initDuiwuJianData(teams[i]);
                InitChengYuan(go.transform, duiwudata);
            }
        }

    }

    /// <summary>
    /// Writes the name into child 3, the guild name into child 4 and the level into the first child
    /// of child 2. It then rebinds the toggle at child 9 to this row's role id.
    /// </summary>
    public void InitChengYuan(Transform tran, duiwuJianData _duiwu)
    {
        tran.gameObject.SetActive(true);
        tran.GetChild(3).GetComponent<Text>().text = _duiwu.Name;
        tran.GetChild(4).GetComponent<Text>().text = _duiwu.GuildName;
        tran.GetChild(2).GetChild(0).GetComponent<Text>().text = _duiwu.Level.ToString();
        // Earlier listeners are removed and the toggle is reset each time a row is filled,
        // so reused rows append only their current id.
        tran.GetChild(9).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        // Set while no listener is attached, so switching a checked toggle off here does not run
        // OnToggleClick and alter the cleared builder.
        tran.GetChild(9).GetComponent<Toggle>().isOn = false;
        tran.GetChild(9).GetComponent<Toggle>().onValueChanged.AddListener(delegate (bool value) { OnToggleClick(value, _duiwu.RoleId); });

        UtilTools.splitStrs(_duiwu.JobStr, '|', System.StringSplitOptions.RemoveEmptyEntries);

    }

    public void OnToggleClick(bool value, int id)
    {
        Debug.Log("toggle change " + (value == true ? "On" : "Off") + id);
        // Ids are appended when a toggle is switched on and removed when it is switched off.
        if (value)
            strbuild.Append(id.ToString() + "|");
        else
        {
            // Removes one id. A leading '|' is added so that the first id also has a '|' on both
            // sides. From "5|12|7|", switching 12 off gives "|5|7|" and then "5|7|"; switching 5
            // off gives "12|7|". Replace removes every matching occurrence.
            string ids = ("|" + strbuild.ToString()).Replace("|" + id.ToString() + "|", "|");
            strbuild.Length = 0;
            strbuild.Append(ids.Substring(1));
        }
    }
    public void applyJoinTeam()
    {

        JsonCommand boardType = new JsonCommand("team.applyJoinTeam");
        boardType.appendParam("leaderId", strbuild.ToString());

        GameAuxiliary.sendDataWait(boardType, applyJoinTeam_BlackCall);
    }

    /// <summary>
    /// Returns the success flag only; the selection is kept after sending.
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
