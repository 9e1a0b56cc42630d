/*
 * Row component that lets one nearby team be asked directly. init stores the role id, and the join
 * button wired in Awake sends it as "id|" in a team.applyJoinTeam request. init must run before a
 * click, or the unset id 0 is sent.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using WW;

public class fujinduiwuchengyuan : MonoBehaviour
{

    int myId;

    /// <summary>
    /// 加入按钮
    /// </summary>
    public Button jiatuButton;

    StringBuilder strbuild = new StringBuilder();
    public void Awake()
    {
        //透明按钮
        if (jiatuButton != null)
        {
            jiatuButton.onClick.AddListener(shengqingJiatu);
        }
    }
    public void init(int id)
    {
        myId = id;
    }
    public void shengqingJiatu()
    {
        strbuild.Clear();
        strbuild.Append(myId.ToString() + "|");
        applyJoinTeam();
    }
    public void applyJoinTeam()
    {
        JsonCommand boardType = new JsonCommand("team.applyJoinTeam");
        boardType.appendParam("leaderId", strbuild.ToString());
        GameAuxiliary.sendDataWait(boardType, applyJoinTeam_BlackCall);
    }
    bool applyJoinTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }
}
