/*
 * Shows the player's own guild summary from CQGameVariable.myCQGuildData each time the panel is
 * enabled. The summary covers icon, members over total, leader, power, declaration, name and the
 * auto-accept flag. Finishing an edit of the declaration field sends its text with
 * guild.modifyGuildDesc.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQGuildXinXi : MonoSingleton<CQGuildXinXi>
{
    //行会图标
    public Image Guild_pic;
    //人数
    public Text numberText;

    //会长名字
    public Text huizhangName;
    //战斗力
    public Text ce;
    //宣言
    public InputField xuanYan;
    //行会名字
    public Text guildName;
    //自动同意加入行会
    public Toggle zidongTongyi;

    public void Start()
    {
        // onEndEdit fires once when editing finishes, so each completed edit sends one request
        // rather than one per keystroke.
        xuanYan.onEndEdit.AddListener((string s) =>
        {
            modifyGuildDesc();
        });
    }
    public void OnEnable()
    {

        Init();
    }
    public void OnDisable()
    {

    }

    public void Init()
    {

        // When there is no guild data, every field keeps its previous content and only an error is
        // logged.
        if (CQGameVariable.myCQGuildData != null)
        {
            //行会图标
            Guild_pic.sprite = GameAuxiliary.getResHangHuiSprite(CQGameVariable.myCQGuildData.Pic);
            //人数
            numberText.text = CQGameVariable.myCQGuildData.Count.ToString() + "/" + CQGameVariable.myCQGuildData.Total.ToString();

            //会长名字
            huizhangName.text = CQGameVariable.myCQGuildData.HuiZhang_name;
            //战斗力
            ce.text = CQGameVariable.myCQGuildData.CE.ToString();
            //宣言
            xuanYan.text = CQGameVariable.myCQGuildData.Guild_XuanYan;
            //行会名字
            guildName.text = CQGameVariable.myCQGuildData.Guild_name;
            //同意标志
            zidongTongyi.isOn = CQGameVariable.myCQGuildData.AutoAgree == 1 ? true : false;
        }
        else
        {
            Log.error("无公会");
        }
    }

    #region 行会  修改帮会
    /// <summary>
    /// Sends the field's current text. The local myCQGuildData.Guild_XuanYan is not written here.
    /// </summary>
    public void modifyGuildDesc()
    {
        BriraTroHelper.instance.PlaySound(1);
        JsonCommand cmd = new JsonCommand("guild.modifyGuildDesc");
        cmd.appendParam("descStr", xuanYan.text);
        GameAuxiliary.sendDataWait(cmd, modifyGuildDesc_BlackCall);
    }

    private bool modifyGuildDesc_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;

            return true;
        }
        return false;
    }
    #endregion
}
