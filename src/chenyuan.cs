/*
 * Popup of actions on one selected guild member. roleId is set by the row that opened it
 * (chengyuanguild.XuanZhongBut), and every request here targets it: transfer leadership, move
 * position up or down, or kick. The three reply handlers work the same way. When the reply has a
 * "mumbers" node, they rebuild the member data and set the online label on CQGuildNumber. They
 * then call CQGuildNumber.Init to redraw the list. Clicking the zhezhao mask hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class chenyuan : MonoBehaviour
{
    public Text levelText;
    public Text guildName;
    public Text name_;
    public Image heardPic;
    public Button chaKanBut;
    public Button zhuanrangBut;
    public Button zhiwuUpBut;
    public Button zhiwuDownBut;
    public Button tirenBut;
    public Button zhezhao;
    public GameObject back1;
    public GameObject back2;
    public GameObject back3;
    /// <summary>
    /// Assigned at runtime for each selection, so it is hidden from the inspector. It stays 0 until
    /// a row sets it.
    /// </summary>
    [HideInInspector]
    public int roleId;
    public void Start()
    {
        chaKanBut.onClick.AddListener(ChaKanBUT);
        zhuanrangBut.onClick.AddListener(zhuanrangBUT);
        zhiwuUpBut.onClick.AddListener(zhiwuUpBUT);
        zhiwuDownBut.onClick.AddListener(zhiwuDownBUT);
        tirenBut.onClick.AddListener(tirenBUT);
        // The zhezhao button only hides this popup; no request is sent.
        zhezhao.onClick.AddListener(() =>
        {
            this.gameObject.SetActive(false);
        });
    }
    public void OnEnable()
    {

    }
    public void Init()
    {


    }
    public void ChaKanBUT()
    {
        // View only writes a log line; no request is sent.
        Log.error("查看个人信息");
    }
    public void zhuanrangBUT()
    {
        makeOverPresident();
    }
    public void zhiwuUpBUT()
    {
        // Up sends 1 and down sends -1 as "type". The sign is the only direction carried in the
        // request.
        changePosition(1);
    }
    public void zhiwuDownBUT()
    {
        changePosition(-1);
    }
    public void tirenBUT()
    {
        kickOffGuild();
    }
    //请求转让会长
    public void makeOverPresident()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.makeOverPresident");
        jsonCommand.appendParam("targetId", roleId);
        GameAuxiliary.sendDataWait(jsonCommand, makeOverPresident_BlackCall);
    }

    bool makeOverPresident_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;
            if (WW.UtilJson.hasNode(jsonData.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(WW.UtilJson.getData(jsonData.Data, "mumbers"));
                int onlineCount = WW.UtilJson.getInt(jsonData.Data, "onlineCount");
                MonoSingleton<CQGuildNumber>.Instance.zaixianNum.text = onlineCount.ToString() + "/" + BriraTroHelper.getcq_info_guildbase(1).MemberNum;
                MonoSingleton<CQGuildNumber>.Instance.Init();
            }
            // A success reply without "mumbers" still returns true but leaves the view unchanged.
            return true;
        }
        else
        {
            return false;
        }
    }
    //变更职位
    public void changePosition(int type)
    {
        JsonCommand jsonCommand = new JsonCommand("guild.changePosition");
        jsonCommand.appendParam("type", (int)type);
        jsonCommand.appendParam("targetId", roleId);
        GameAuxiliary.sendDataWait(jsonCommand, changePosition_BlackCall);
    }

    bool changePosition_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;
            if (WW.UtilJson.hasNode(jsonData.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(WW.UtilJson.getData(jsonData.Data, "mumbers"));
                int onlineCount = WW.UtilJson.getInt(jsonData.Data, "onlineCount");
                // Uses the same label formula as the other handlers; for example, 8 online with a
                // MemberNum of 30 gives "8/30".
                MonoSingleton<CQGuildNumber>.Instance.zaixianNum.text = onlineCount.ToString() + "/" + BriraTroHelper.getcq_info_guildbase(1).MemberNum;
                MonoSingleton<CQGuildNumber>.Instance.Init();
            }
            return true;
        }
        else
        {
            return false;
        }
    }
    //踢出公会
    public void kickOffGuild()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.kickOffGuild");
        // This is the same request as the row's kick button, but the target comes from the popup's
        // roleId, not from the row's data.
        jsonCommand.appendParam("targetId", roleId);
        GameAuxiliary.sendDataWait(jsonCommand, kickOffGuild_BlackCall);
    }

    bool kickOffGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;
            if (WW.UtilJson.hasNode(jsonData.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(WW.UtilJson.getData(jsonData.Data, "mumbers"));
                int onlineCount = WW.UtilJson.getInt(jsonData.Data, "onlineCount");
                MonoSingleton<CQGuildNumber>.Instance.zaixianNum.text = onlineCount.ToString() + "/" + BriraTroHelper.getcq_info_guildbase(1).MemberNum;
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
