/*
 * Drives the team panel, which has three tabs: own team, nearby teams and nearby players. Each tab
 * handler turns on one content object and its highlight image and turns off the other two pairs.
 * When the panel is enabled it reads the shared CQGameVariable.myDuiWu to pick the starting tab.
 * Server requests go through GameAuxiliary.sendDataWait with a command name and a callback. Each
 * callback returns false on a failed reply; otherwise it passes the data to the MyZuDui,
 * FujinDuiWu or GuildDuiWu panel.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using UnityEngine.Events;
using WW;
public class ZuDui : MonoSingleton<ZuDui>
{
    public Button MyZuBut;
    public Button fuJinZuBut;
    public Button closeBut;
    public GameObject myZuDuiObj;
    public Image myZuDuiObjImage;
    public GameObject fujinduiwu;
    public Image fujinduiwuImage;

    public Button fujinrenBut;
    public GameObject fujinrenGame;
    public Image fujingrenImage;

    public GameObject gonghuiduiwu;

    public MyZuDui _myZudui;
    public FujinDuiWu _funJinDuiWu;

	//YaoQing
	public GameObject yaoqing;
    // toggle组队选项
    public Toggle zidongjieshoufujin;
    public Toggle gongkai;
    public Toggle simi;
    
    /// <summary>
    /// Hides the public and private toggles before the first frame. FuJinZU hides them again each
    /// time the nearby tab opens.
    /// </summary>
    public void Awake()
    {
        gongkai.gameObject.SetActive(false);
        simi.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Registers the button and toggle listeners once. Only fujinrenBut is checked for null, so
    /// every other referenced button and toggle must be assigned or this throws a
    /// NullReferenceException.
    /// </summary>
    public void Start()
    {
        MyZuBut.onClick.AddListener(MyZU);
        fuJinZuBut.onClick.AddListener(FuJinZU);
        if (fujinrenBut != null)
        {
            fujinrenBut.onClick.AddListener(fujinrenButInit);
        }
        closeBut.onClick.AddListener(CloseBUT);
        zidongjieshoufujin.onValueChanged.AddListener(value =>
        {
            OnToggleClick(value);
        });
    }

    /// <summary>
    /// Runs on every activation, so the opening tab follows the team state at that moment. With no
    /// team, the nearby-team content is shown without requesting its list, and the first tab's
    /// label is set to the create-team text.
    /// </summary>
    public void OnEnable()
    {
        WW.Log.error(CQGameVariable.myDuiWu + "CQGameVariable.myDuiWu");
        if (CQGameVariable.myDuiWu == null)
        {
            GongHuiZU();
            LeaveTeam();
        }
        else
        {
            MyZU();
        }
    }

    public void MyZU()
    {
        BriraTroHelper.instance.PlaySound(2);
        // The tab label is the Text on the button's second child (index 1). LeaveTeam writes the
        // create-team text into the same Text.
        MyZuBut.transform.GetChild(1).GetComponent<Text>().text = "我的组队";
        // The own-team list is requested only when a team exists, but the own-team content is
        // shown either way.
        if(CQGameVariable.myDuiWu != null)
        {
            getMyTeamList();
        }
        //团队按钮按下时状态
        myZuDuiObj.SetActive(true);
        myZuDuiObjImage.gameObject.SetActive(true);

        fujinduiwu.SetActive(false);
        fujinduiwuImage.gameObject.SetActive(false);

        fujinrenGame.gameObject.SetActive(false);
        fujingrenImage.gameObject.SetActive(false);
    }

    public void LeaveTeam()
    {
        MyZuBut.transform.GetChild(1).GetComponent<Text>().text = "创建队伍";
    }

    public void FuJinZU()
    {
        BriraTroHelper.instance.PlaySound(2);
        myZuDuiObj.SetActive(false);
        myZuDuiObjImage.gameObject.SetActive(false);
        fujinduiwu.SetActive(true);
        fujinduiwuImage.gameObject.SetActive(true);

        fujinrenGame.gameObject.SetActive(false);
        fujingrenImage.gameObject.SetActive(false);
        // Requests a new nearby-team list each time this tab is opened.
        getFuJinTeamList();

        gongkai.gameObject.SetActive(false);
        simi.gameObject.SetActive(false);

        WW.Log.error("小声道");
    }

    /// <summary>
    /// Uses the same layout as FuJinZU but plays no sound, sends no request and leaves the toggles
    /// alone. OnEnable calls it when the player has no team.
    /// </summary>
    public void GongHuiZU()
    {
        myZuDuiObj.SetActive(false);
        myZuDuiObjImage.gameObject.SetActive(false);
        fujinduiwu.SetActive(true);
        fujinduiwuImage.gameObject.SetActive(true);

        fujinrenGame.gameObject.SetActive(false);
        fujingrenImage.gameObject.SetActive(false);
    }

    public void fujinrenButInit()
    {
        BriraTroHelper.instance.PlaySound(2);
        myZuDuiObj.SetActive(false);
        myZuDuiObjImage.gameObject.SetActive(false);
        fujinduiwu.SetActive(false);
        fujinduiwuImage.gameObject.SetActive(false);

        fujinrenGame.gameObject.SetActive(true);
        fujingrenImage.gameObject.SetActive(true);
       
    }

    public void CloseBUT()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // Deactivating the panel means OnEnable runs again on the next activation and re-picks the
        // tab.
        gameObject.SetActive(false);
    }

	public void ShowYaoQing()
    {
        // Shows the invite object and hides this panel in the same call.
        yaoqing.SetActive(true);
        gameObject.SetActive(false);
    }

    public void setFuWoBool(bool isShow, bool isShow_2)
    {

    }


    public void makeTeam()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("team.makeTeam"), makeTeam_BlackCall);
    }

    /// <summary>
    /// On success it marks the team state with isDuiWu and then rebuilds the own-team panel with
    /// InitPanle, in that order.
    /// </summary>
    bool makeTeam_BlackCall(ReceiveData data)
    {
        if (!data.isSuccess())
        {
            return false;
        }
        _myZudui.isDuiWu();
        _myZudui.InitPanle();
        return true;
    }

    public void getMyTeamList()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("team.getMyTeamList"), getMyTeamList_BlackCall);
    }

    bool getMyTeamList_BlackCall(ReceiveData data)
    {
        if (!data.isSuccess())
        {
            return false;
        }
        _myZudui.InitPanle();
        return true;
    }

    public void getFuJinTeamList()
    {
        WW.Log.error("大声道");
        var packet = new JsonCommand("team.getFuJinTeamList");
        // Sends the nearby role list from BriraTroHelper.getFunJinRole with the request.
        packet.appendParam("FuJinRoleList", BriraTroHelper.getFunJinRole());
        GameAuxiliary.sendDataWait(packet, getFuJinTeamList_BlackCall);
    }

    bool getFuJinTeamList_BlackCall(ReceiveData data)
    {
        if (!data.isSuccess())
        {
            return false;
        }

        // The reply must be a JsonReceiveData, or the cast throws an InvalidCastException.
        JsonData data2 = ((JsonReceiveData)data).Data;
        data2 = UtilJson.getData(data2, "FuJinTeamList");
        // The FuJinTeamList node goes to the FujinDuiWu singleton instance, not to the
        // _funJinDuiWu field.
        MonoSingleton<FujinDuiWu>.Instance.InitPanel(data2);
        return true;
    }

    public void getGuildTeamList()
    {
        var packet = new JsonCommand("team.getGuildTeamList");
        // Sends guildId 0 when no guild data is loaded.
        packet.appendParam("guildId", CQGameVariable.myCQGuildData == null ? 0 : CQGameVariable.myCQGuildData.Id);
        GameAuxiliary.sendDataWait(packet, getGuildTeamList_BlackCall);
    }

    bool getGuildTeamList_BlackCall(ReceiveData data)
    {
        if (!data.isSuccess())
        {
            return false;
        }

        JsonData data2 = ((JsonReceiveData)data).Data;
        data2 = UtilJson.getData(data2, "GuildTeamList");
        MonoSingleton<GuildDuiWu>.Instance.InitPanel(data2);
        return true;
    }

    /// <summary>
    /// Bound to zidongjieshoufujin in Start. It stores the toggle state in the shared flag that
    /// other code can read.
    /// </summary>
    public void OnToggleClick(bool value)
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        Debug.Log("toggle change " + (value ? "On" : "Off"));
        CQGameVariable.ZiDongJieShouFujinapp = value;
    }

    /// <summary>
    /// Does the same as OnToggleClick but sets the guild auto-accept flag and plays no sound.
    /// </summary>
    public void OnToggleClick2(bool value)
    {
        Debug.Log("toggle change " + (value ? "On" : "Off"));
        CQGameVariable.ZiDongJieShouGuildapp = value;
    }
}
