/*
 * Runs the popup for one team member, which has two action buttons, and their labels and actions
 * are chosen in InitDataXiang. The choices are: view and leave when getJudgeRoleId matches the
 * member; kick and transfer when the local player's Pos is 1; otherwise only view. The chosen
 * actions are stored in call and call2. The button handlers run them and then hide the popup. A
 * successful leave clears CQGameVariable.myDuiWu and rebuilds the XiaoZuDui strip.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class xiaozuchengyuanxiangqing : MonoBehaviour
{
    public Button tiRenBut;
    public Button zhuangBut;
    public Text nameTe;
    public Text guildNameTe;


    /// <summary>
    /// Actions for the first and second buttons. InitDataXiang sets them again on each fill.
    /// </summary>
    public UnityEngine.Events.UnityAction call = null;
    public UnityEngine.Events.UnityAction call2 = null;

    /// <summary>
    /// Role id sent with the kick and transfer requests.
    /// </summary>
    public int targetId;

    public Button zhezhao;

    public void Start()
    {
        tiRenBut.onClick.AddListener(tiRenBUT);
        zhuangBut.onClick.AddListener(zhuangBUT);
        // A click on the mask behind the popup closes it.
        zhezhao.onClick.AddListener(() => { this.gameObject.SetActive(false); });
    }

    public void InitDataXiang(DuiWuRoleData duiwu)
    {
        this.nameTe.text =  duiwu.Name;
        this.guildNameTe.text =  duiwu.GuildName;
        this.targetId = duiwu.RoleId;
        if (CQGameVariable.getJudgeRoleId(duiwu.RoleId))//判断如果为本人的话
        {
            this.call = chaKan;
            this.call2 = Leave;
            tiRenBut.transform.GetChild(0).GetComponent<Text>().text = "查看";
            zhuangBut.transform.GetChild(0).GetComponent<Text>().text = "离开";
            zhuangBut.gameObject.SetActive(true);
        }
        else
        {
            if (CQGameVariable.getSelfDuWuRolePos() == 1)
            {
                this.call = shotoffRole;
                this.call2 = makeoverTeam;
                tiRenBut.transform.GetChild(0).GetComponent<Text>().text = "踢人";
                zhuangBut.transform.GetChild(0).GetComponent<Text>().text = "转让";
                zhuangBut.gameObject.SetActive(true);
            }
            else
            {
                // call2 is not reset here, but the second button is hidden, so it can't run.
                this.call = chaKan;
                tiRenBut.transform.GetChild(0).GetComponent<Text>().text = "查看";
                zhuangBut.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The popup hides even when no action is set.
    /// </summary>
    public void tiRenBUT()
    {
        if (this.call != null)
        {
            this.call.Invoke();
        }
        this.gameObject.SetActive(false);
    }
    public void zhuangBUT()
    {
        if (this.call2 != null)
        {
            this.call2.Invoke();
        }
        this.gameObject.SetActive(false);
    }
    public void chaKan()
    {
        Log.error("查看");
    }
    public void Leave()
    {
        Log.error("离开队伍");
        leaveTeam();
    }

    public void shotoffRole()
    {
        JsonCommand cmd = new JsonCommand("team.shotoffRole");
        cmd.appendParam("targetRoleId", this.targetId);
        GameAuxiliary.sendDataWait(cmd, shotoffRole_BlackCall);
    }
    private bool shotoffRole_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.error("收到毁掉 ");
            return true;
        }
        else
        {
            return false;
        }
    }

    public void makeoverTeam()
    {
        JsonCommand cmd = new JsonCommand("team.makeoverTeam");
        cmd.appendParam("targetRoleId", this.targetId);
        GameAuxiliary.sendDataWait(cmd, makeoverTeam_BlackCall);
    }
    private bool makeoverTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.error("收到毁掉 ");
            return true;
        }
        else
        {
            return false;
        }
    }


    public void leaveTeam()
    {
        JsonCommand cmd = new JsonCommand("team.leaveTeam");
        GameAuxiliary.sendDataWait(cmd, leaveTeam_BlackCall);
    }
    private bool leaveTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.error("队伍已经解散");
            // Clears the team first, so InitPanel takes its no-team branch and hides the member
            // rows.
            CQGameVariable.myDuiWu = null;
            MonoSingleton<XiaoZuDui>.Instance.InitPanel();
            return true;
        }
        else
        {
            return false;
        }
    }


    

}
