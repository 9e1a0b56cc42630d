/*
 * Drives a guild panel with an intro view, whose button swaps to a create view, and a create view
 * that sends the typed name to the server as a guild.createGuild command. Start wires the three
 * buttons, caps the name input at seven characters and fills the intro texts. OnEnable resets to
 * the intro view with an empty input each time the object is shown. The name is held in
 * hangHuiName between CreatHangHui and createGuild, so createGuild must run after it is set. On a
 * successful reply the callback stores the returned guildInfo, hides this panel and its parent,
 * and shows guildObj.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using QUAVIRA;

public class BiQiGuoWang : MonoBehaviour
{
    public GameObject chushiObj;
    public GameObject createPanel;
    public Text chushiText1;
    public Text chushiText2;
    public Text chushiText3;

    public Button qingqiujianliBut;
    public Button hanghuiZhanBut;
    public Text chuangjianText;
    public InputField creatInput;
    public Button creatBut;
    string hangHuiName;
    public GameObject guildObj;
    

    public void Start()
    {
        qingqiujianliBut.onClick.AddListener(qingqiujianliBUT);
        hanghuiZhanBut.onClick.AddListener(shengqingHangHuiZhan);
        creatBut.onClick.AddListener(CreatBUT);
        // Names longer than seven characters cannot be entered in the field.
        creatInput.characterLimit = 7;
        InitChushi();
    }

    private void OnEnable()
    {
        chushiObj.SetActive(true);
        createPanel.SetActive(false);
        creatInput.text = "";
    }
    /// <summary>
    /// 创建
    /// </summary>
    public void CreatBUT()
    {
        CreatHangHui();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitChushi()
    {
        chushiText1.text = BriraTroHelper.instance.getLanegerById(101001);
        chushiText2.text = BriraTroHelper.instance.getLanegerById(101002);
        chushiText3.text = BriraTroHelper.instance.getLanegerById(101003);
        BriraTroHelper.instance.CreateLink(chushiText2);
        BriraTroHelper.instance.CreateLink(chushiText3);
    }
    /// <summary>
    /// 创建行会
    /// </summary>
    private void CreatHangHui()
    {
        hangHuiName = creatInput.text;
        if (hangHuiName != null)
        {

            createGuild();
        }
    }
    /// <summary>
    /// 申请建立
    /// </summary>
    private void qingqiujianliBUT()
    {
        chushiObj.SetActive(false);
        createPanel.SetActive(true);
    }
    /// <summary>
    /// 申请行会战
    /// </summary>
    private void shengqingHangHuiZhan()
    {
        // The guild-war button only writes a log entry; no request is sent.
        Log.error("行会战");
    }
    /// <summary>
    /// 创建行会
    /// </summary>
    public void createGuild()
    {
        JsonCommand cmd = new JsonCommand("guild.createGuild");
        cmd.appendParam("guild_name", hangHuiName);
        // Only the name comes from the player; picture, description, auto-join flag and type are
        // fixed in code.
        cmd.appendParam("pic", "e");
        cmd.appendParam("guild_desc", "e");
        cmd.appendParam("isAutoIn", 1);
        cmd.appendParam("type", 1);
        // The reply goes to createGuild_BlackCall, which returns true only for a successful reply.
        GameAuxiliary.sendDataWait(cmd, createGuild_BlackCall);
    }

    private bool createGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData recvData = (JsonReceiveData)data;
            Log.error("道士");
            // Parent and self are both deactivated before guildObj is shown, so the creation UI is
            // replaced by the guild view.
            transform.parent.gameObject.SetActive(false);
            UtilJsonCommandData.ComMyCQGuildData(UtilJson.getData(recvData.Data, "guildInfo"));
            gameObject.SetActive(false);
            Log.error(CQGameVariable.myCQGuildData);
            guildObj.SetActive(true);

            return true;
        }
        return false;

    }
}
