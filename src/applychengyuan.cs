/*
 * Shows one guild applicant's details in a popup and, on zhaomuBut, sends a guild.agreeApplyJoin
 * request for the roleId the caller set beforehand. applyguild.XuanZhongBut fills levelText, name_
 * and roleId before it activates this object. When the server reply carries a "mumbers" node, the
 * member data goes to UtilJsonCommandData and the CQGuildNumber online label and list are
 * refreshed.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class applychengyuan : MonoBehaviour
{

    public Text levelText;
    public Text guildName;
    public Text name_;
    public Image heardPic;
    public Button chaKanBut;
    public Button zhaomuBut;
    /// <summary>
    /// Set from outside before the popup is used; it stays 0 until then.
    /// </summary>
    [HideInInspector]
    public int roleId;
    public Button zhezhao;
    public  void Start()
    {
        chaKanBut.onClick.AddListener(ChaKanBUT);
        zhaomuBut.onClick.AddListener(zhaomuBUT);
        // zhezhao acts as a backdrop: clicking it only hides this popup and sends nothing.
        zhezhao.onClick.AddListener(()=>{this.gameObject.SetActive(false);});
    }
   
    public  void OnEnable()
        {   
        }

    public  void Init()
        {

        }

    public  void ChaKanBUT()
        {
            Log.error("查看个人信息");
        }

    public  void zhaomuBUT()
        {
    agreeApplyJoin();
        }

    public void agreeApplyJoin()
	{

		JsonCommand command = new JsonCommand("guild.agreeApplyJoin");
		command.appendParam("roleIds", this.roleId);
        // The reply goes to agreeApplyJoin_BlackCall; sendDataWait takes the callback instead of
        // returning a result.
        GameAuxiliary.sendDataWait(command, agreeApplyJoin_BlackCall);
	}

	private bool agreeApplyJoin_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
            JsonReceiveData jdata = (JsonReceiveData)data;
            if (UtilJson.hasNode(jdata.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(UtilJson.getData(jdata.Data, "mumbers"));
                int onlineCount = UtilJson.getInt(jdata.Data, "onlineCount");
                // The label reads online/capacity. For example, 12 online with MemberNum 30 from
                // guild base row 1 gives "12/30".
                MonoSingleton<CQGuildNumber>.Instance.zaixianNum.text = onlineCount.ToString() + "/" + BriraTroHelper.getcq_info_guildbase(1).MemberNum;
                MonoSingleton<CQGuildNumber>.Instance.Init();
            }
            return true;
		}
               // A failed reply returns false and leaves the guild UI untouched.
               return false;
	}
}
