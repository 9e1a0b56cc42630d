/*
 * Guild-creation panel. On each enable it reads guild base record 1 and shows the player's level,
 * item count and currency against the required amounts, red when short and green when met. The
 * create button sends guild.createGuild with the typed name and fixed values for the other
 * parameters; sending does not depend on these checks. On success it hides this panel and its
 * parent and stores the returned guildInfo through UtilJsonCommandData.ComMyCQGuildData. It then
 * calls GUILDBUT on an experienceCon if one is found.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class establishGuild : MonoBehaviour
{
    public Text chuangjianText;
    public InputField creatInput;
    public Button creatBut;
    string hangHuiName;

    public Button clsoeButton;

    public Text levelLimitText;
    public Text haoJiaoLimitText;
    public Text goldLimitText;


    void Start()
    {
        // Caps the typed guild name at 7 characters.
        creatInput.characterLimit = 7;
        creatBut.onClick.AddListener(CreatBUT);
        clsoeButton.onClick.AddListener(closeButtonInit);
    }

    void OnEnable()
    {
        init();
    }

    public void CreatBUT()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        CreatHangHui();
    }


    //行会等级限制

    private void init()
    {
        cq_info_guildbase _base = GameData.getInstance.getTableByID<cq_info_guildbase>(TABLE_NAME.cq_info_guildbase, 1);
        // Cost is a '#'-separated pair: the first number is cast to cqCurrency to choose the
        // currency, and the second is the amount required. Cost must hold at least two numbers for
        // the reads below.
        int[] NamePriceIDs = UtilTools.splitInts(_base.Cost, '#', StringSplitOptions.RemoveEmptyEntries);
        // Each line reads have/need with only the have part coloured. For example, level 28
        // against CreatLv 30 shows a red 28 followed by /30, and meeting the requirement exactly
        // counts as met.
        if (CQGameVariable._cqRoleBase.Level < _base.CreatLv)
        {
            levelLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Red, CQGameVariable._cqRoleBase.Level.ToString()) + "/" + _base.CreatLv.ToString();
        }
        else
        {
            levelLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, CQGameVariable._cqRoleBase.Level.ToString()) + "/" + _base.CreatLv.ToString();
        }
        if (UtilJsonData.getPropNum(_base.CreatItemId) >= _base.CreatItemNum)
        {
            haoJiaoLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, UtilJsonData.getPropNum(_base.CreatItemId).ToString()) + "/" + _base.CreatItemNum.ToString();
        }
        else
        {
            haoJiaoLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Red, UtilJsonData.getPropNum(_base.CreatItemId).ToString()) + "/" + _base.CreatItemNum.ToString();
        }
        if (UtilJsonData.getCqCurrency((cqCurrency)NamePriceIDs[0]) >= NamePriceIDs[1])
        {
            goldLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, UtilJsonData.getCqCurrency((cqCurrency)NamePriceIDs[0]).ToString()) + "/" + NamePriceIDs[1].ToString();
        }
        else
        {
            goldLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Red, UtilJsonData.getCqCurrency((cqCurrency)NamePriceIDs[0]).ToString()) + "/" + NamePriceIDs[1].ToString();
        }
    }

    #region  创建行会
    private void CreatHangHui()
    {
        hangHuiName = creatInput.text;
        // Only a null name is filtered here; an empty string is still sent.
        if (hangHuiName != null)
        {
            createGuild();
        }

    }
    #endregion

    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    #region 行会  创建行会
    /// <summary>
    /// pic and guild_desc are sent as the fixed string "e", and isAutoIn and type as 1; only
    /// guild_name comes from input.
    /// </summary>
    public void createGuild()
    {
        JsonCommand cmd = new JsonCommand("guild.createGuild");
        cmd.appendParam("guild_name", hangHuiName);
        cmd.appendParam("pic", "e");
        cmd.appendParam("guild_desc", "e");
        cmd.appendParam("isAutoIn", 1);
        cmd.appendParam("type", 1);
        GameAuxiliary.sendDataWait(cmd, createGuild_BlackCall);
    }

    /// <summary>
    /// Hides the parent panel before storing the returned guildInfo, then hides itself. GUILDBUT
    /// runs only when an active experienceCon is found.
    /// </summary>
    private bool createGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            Log.error("道士");
            transform.parent.gameObject.SetActive(false);
            UtilJsonCommandData.ComMyCQGuildData(UtilJson.getData(js.Data, "guildInfo"));
            this.gameObject.SetActive(false);
            experienceCon _experEnce = UnityEngine.Object.FindObjectOfType<experienceCon>();
            if (_experEnce != null)
            {
                _experEnce.GUILDBUT();
            }
            return true;
        }
        return false;
    }
    #endregion

}
