/*
 * One row in the guild member list, built on applyguild. Init shows the member's details and shows
 * the kick button only when the local player leads the guild and the row is someone else.
 * Selecting the row opens the shared chenyuan popup on CQGuildNumber with this member's data. It
 * also moves CQGuild's selection marker onto the row and chooses which actions to show from the
 * player's own position. Kicking sends guild.kickOffGuild with this member's role id and refreshes
 * the member view from the reply.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class chengyuanguild : applyguild
{
    private CQGuildRoleData _thisroleData = new CQGuildRoleData();

    public Button tirenButton;

    /// <summary>
    /// obj is expected to be a CQGuildRoleData, and texts needs at least five entries. They are
    /// filled in the order name, level, job, position, combat power.
    /// </summary>
    public override void Init(System.Object obj)
    {
        if (tirenButton != null)
        {
            tirenButton.onClick.AddListener(tirenButtonInit);
        }

        CQGuildRoleData data = obj as CQGuildRoleData;
        _thisroleData = data;
        texts[0].text = data.Name_;
        texts[1].text = data.Level.ToString();
        texts[2].text = data.Job.ToString();
        texts[3].text = data.Pos;
        texts[4].text = data.Ce.ToString();
        // The leader is found by comparing the guild's leader role id with the local role id. On
        // the leader's own row the button is hidden, so a leader cannot kick himself.
        if (CQGameVariable.myCQGuildData.HuiZhang_roleId == CQGameVariable._cqRoleBase.id)
        {
            if (data.RoleId == CQGameVariable._cqRoleBase.id)
            {
                tirenButton.gameObject.SetActive(false);
            }
            else
            {
                tirenButton.gameObject.SetActive(true);
            }
        }
        else
        {
            tirenButton.gameObject.SetActive(false);
        }
    }

    public override void XuanZhongBut()
    {
        MonoSingleton<CQGuildNumber>.Instance.chengyuan.SetActive(true);
        chenyuan chenyuan = MonoSingleton<CQGuildNumber>.Instance.chengyuan.GetComponent<chenyuan>();
        chenyuan.levelText.text = _thisroleData.Level.ToString();
        chenyuan.name_.text = _thisroleData.Name_;
        chenyuan.roleId = _thisroleData.RoleId;
        // xunazhong is one shared marker, so reparenting it moves it off the previously selected
        // row. Sibling index 1 places it right after the first child, and a zero local position
        // puts it at the row's pivot.
        MonoSingleton<CQGuild>.Instance.xunazhong.transform.SetParent(transform);
        MonoSingleton<CQGuild>.Instance.xunazhong.transform.SetSiblingIndex(1);
        MonoSingleton<CQGuild>.Instance.xunazhong.GetComponent<RectTransform>().localPosition = Vector3.zero;
        MonoSingleton<CQGuild>.Instance.xunazhong.SetActive(true);

        // The leader sees every action, and a vice leader sees all but transfer. Anyone else sees
        // only view. back1 to back3 are switched by the same three cases.
        if (CQGameVariable.getSelfGuildRolePos() == "会长")
        {
            chenyuan.back1.SetActive(true);
            chenyuan.back2.SetActive(false);
            chenyuan.back3.SetActive(false);
            chenyuan.chaKanBut.gameObject.SetActive(true);
            chenyuan.zhuanrangBut.gameObject.SetActive(true);
            chenyuan.zhiwuUpBut.gameObject.SetActive(true);
            chenyuan.zhiwuDownBut.gameObject.SetActive(true);
            chenyuan.tirenBut.gameObject.SetActive(true);
        }
        else if (CQGameVariable.getSelfGuildRolePos() == "副会长")
        {
            chenyuan.back1.SetActive(false);
            chenyuan.back2.SetActive(true);
            chenyuan.back3.SetActive(false);
            chenyuan.chaKanBut.gameObject.SetActive(true);   
            chenyuan.zhuanrangBut.gameObject.SetActive(false);
            chenyuan.zhiwuUpBut.gameObject.SetActive(true);
            chenyuan.zhiwuDownBut.gameObject.SetActive(true);
            chenyuan.tirenBut.gameObject.SetActive(true);
        }
        else
        {
            chenyuan.back1.SetActive(false);
            chenyuan.back2.SetActive(true);
            chenyuan.back3.SetActive(true);
            chenyuan.chaKanBut.gameObject.SetActive(true);
            chenyuan.zhuanrangBut.gameObject.SetActive(false);
            chenyuan.zhiwuUpBut.gameObject.SetActive(false);
            chenyuan.zhiwuDownBut.gameObject.SetActive(false);
            chenyuan.tirenBut.gameObject.SetActive(false);
        }
    }

    public void tirenButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        Log.log("踢人");
        kickOffGuild();
    }
    //踢出公会
    public void kickOffGuild()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.kickOffGuild");
        // The target is taken from the data stored by the last Init, so the row must be
        // initialised before this button is used.
        jsonCommand.appendParam("targetId", _thisroleData.RoleId);
        GameAuxiliary.sendDataWait(jsonCommand, kickOffGuild_BlackCall);
    }

    bool kickOffGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;
            // A success reply without a "mumbers" node still returns true but refreshes nothing.
            if (WW.UtilJson.hasNode(jsonData.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(WW.UtilJson.getData(jsonData.Data, "mumbers"));
                int onlineCount = WW.UtilJson.getInt(jsonData.Data, "onlineCount");
                // The label reads online count over capacity from guild base entry 1; for example,
                // 12 online with a MemberNum of 50 gives "12/50".
                MonoSingleton<CQGuildNumber>.Instance.zaixianNum.text = onlineCount.ToString()+"/" +BriraTroHelper.getcq_info_guildbase(1).MemberNum;
                MonoSingleton<CQGuildNumber>.Instance.Init();
            }
            return true;
        }
        else
        {
            return false;
        }
    }
}
