/*
 * Drives the main HUD panel for the player's role. It fills portrait, job badge, name, guild,
 * level, experience, HP/MP bars and power from CQGameVariable._cqRoleBase and table rows, and
 * wires its buttons in Awake. Clicks either open other scene panels found with FindObjectOfType or
 * send JsonCommand requests through GameAuxiliary.sendDataWait, whose callbacks update the UI on
 * success. The attack mode lives in the shared CQGameVariable._cqAttacType: attackTypeSet cycles
 * it, getAttackType loads it, and intAttack and intAttackImage turn it into the label and button
 * sprite. Instance is set in Awake, so it can only be used after this component has woken.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
using WW.Quavidor;
using WW.Tables;
using System.Xml;

public class experienceCon : MonoBehaviour
{
    /// <summary>
    /// Set to the most recent instance in Awake. It stays null until then and is overwritten if
    /// another copy wakes.
    /// </summary>
    public static experienceCon Instance;
    /// <summary>
    /// 头像图标
    /// </summary>
    public Image headIcon;
    public Image jobTypeImage;
    /// <summary>
    /// 血条
    /// </summary>
    public Image hpImage;
    /// <summary>
    /// 蓝条
    /// </summary>
    public Image maImage;
    public Text hpNumText;
    public Text mpNumText;
    /// <summary>
    /// 圆形血条
    /// </summary>
    public Image roundHpImage;
    /// <summary>
    /// 圆形蓝条
    /// </summary>
    public Image roundMpImage;
    public Text roundHpText;
    public Text roundMpText;
    /// <summary>
    /// 经验条
    /// </summary>
    public Image expImage;
    /// <summary>
    /// 等级数字
    /// </summary>
    public Text levelNum;

    /// <summary>
    /// 名称
    /// </summary>
    public Text nameText;


    public Text guildNameText;

    /// <summary>
    /// 战斗力
    /// </summary>
    public GameObject fightingGame;
    /// <summary>
    /// 攻击选框
    /// </summary>
    public Button attackButton;
    /// <summary>
    /// 攻击文本
    /// </summary>
    public Text attackText;
    public Image attackTextImage;
    public Button jinengBut;
    public GameObject jinegPanel;
    /// <summary>
    /// 公会
    /// </summary>
    public Button guildBut;
    public GameObject guildPanel;
    public GameObject jiaruhanghui;


    public GameObject mainViewChatGame;

    //character
    public Button characterButton;

    public GameObject shrinkMenu;
    private TweenPosition itTween;
    public Button miniPack;
    /// <summary>
    /// 盟主回城
    /// </summary>
    public Button huichengButton;
    public Text huichengButtonNum;

    /// <summary>
    /// 右上菜单
    /// </summary>
    public Button[] topbuttonList;



    public Button shaderButton;

    /// <summary>
    /// Fixed XML text that xmlJieXi parses.
    /// </summary>
    public static string aaaaa = "<xml><return_code><![CDATA[SUCCESS]]></return_code><return_msg><![CDATA[OK]]></return_msg><appid><![CDATA[YOUR_APP_ID]]></appid><mch_id><![CDATA[YOUR_MCH_ID]]></mch_id><device_info><![CDATA[WEB]]></device_info><nonce_str><![CDATA[YOUR_NONCE_STR]]></nonce_str><sign><![CDATA[YOUR_SIGN]]></sign><result_code><![CDATA[SUCCESS]]></result_code><prepay_id><![CDATA[YOUR_PREPAY_ID]]></prepay_id><trade_type><![CDATA[APP]]></trade_type></xml>";

    static Dictionary<string, string> settings = new Dictionary<string, string>();
    /// <summary>
    ///  是否折叠
    /// </summary>
    public bool isShow = true;


    private void Awake()
    {
        Instance = this;
        // attackButton and miniPack are wired without null checks, so both must be assigned in the
        // inspector. The guild, character, portrait and return buttons are optional.
        attackButton.onClick.AddListener(attackTypeSet);
        if (characterButton != null)
        {
            characterButton.onClick.AddListener(characterButtonInit);
        }
        miniPack.onClick.AddListener(miniPackInit);
        if (guildBut != null)
        {
            guildBut.onClick.AddListener(GUILDBUT);
        }

        // The label is first drawn from whatever mode CQGameVariable already holds. getAttackType
        // then asks the server, and its callback redraws the label and sprite if the request
        // succeeds.
        attackText.text = intAttack();
        getAttackType();
        if (attackTextImage != null)
        {
            attackTextImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + intAttackImage());
        }

        setName();
        // The chat area starts hidden. setShouUuoUp and itweenSyntony later set it from the isShow
        // field.
        setMainViewChatBool(false);

        setExpNum();
        setFightingText();
        // The portrait only becomes clickable when its GameObject carries a Button.
        if (this.headIcon.gameObject.GetComponent<Button>() != null)
        {
            this.headIcon.gameObject.GetComponent<Button>().onClick.AddListener(headIconButtonInit);
        }
        if (huichengButton != null)
        {
            huichengButton.onClick.AddListener(huicheng);
        }
        Log.log("-------------------------exp");
        setHuiChengNum();
    }
    void OnEnable()
    {
        // Refreshes the level text and experience bar each time the panel is enabled, so values
        // changed while it was hidden are redrawn.
        setLevel();
    }
    public void shaderButtonInit()
    {
    }
    /// <summary>
    /// 读取xml
    /// </summary>
    public void xmlJieXi()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(aaaaa);

        //取所有节点

        XmlNode nodeRoot = doc.SelectSingleNode("xml");
        XmlNodeList nodeList = nodeRoot.ChildNodes;
        // Each child of the root xml element is cast to XmlElement. For every one, its tag name is
        // logged, and its inner text is logged under the prefix "appid".
        foreach (XmlElement e in nodeList)
        {
            Log.log("---" + e.Name);
            Log.log("appid" + e.InnerText);
        }
    }
    public void checkVesion()
    {
        Log.log("http---------------------------------");
        // Reports the client version, platform type and dbMd5 value to the server. channelLabel is
        // always sent as 1.
        JsonCommand jsonData = new JsonCommand("user.checkVesion");
        jsonData.appendParam("version", GameLoadInitial.version);
        jsonData.appendParam("platformType", GameVariable.platformType);
        jsonData.appendParam("dbMd5", GameVariable.dbmad5);
        jsonData.appendParam("channelLabel", 1);
        
        GameAuxiliary.sendDataWait(jsonData, checkVesion_BlackCall, 5, 2);
    }

    public bool checkVesion_BlackCall(ReceiveData data)
    {
        // The success flag is read but not used; the callback returns true in every case.
        data.isSuccess();
        return true;
    }
    /// <summary>
    /// 右上按钮事件
    /// </summary>
    public void topbuttonListEvent(GameObject go)
    {
    }
    public void huicheng()
    {
        // Item id 34 is looked up in the player's inventory. If at least one is held, one is used;
        // otherwise the same id is read from cq_info_stditems to name the item, coloured by its
        // quality, in a shortage tip.
        if (UtilJsonData.getPropEx(34) != null && UtilJsonData.getPropNum(34) > 0)
        {

            sendUseItem(1, UtilJsonData.getPropEx(34).Id);
            Log.log("使用盟主传送" + UtilJsonData.getPropEx(34).InfoData.Name);

        }
        else
        {
            var _cqGoodsSPF = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, 34);
            UGUIUtilTips.showTips(GameColor.getQualityColorsUGUIStringLable((colorType)_cqGoodsSPF.Quality, _cqGoodsSPF.Name) + "不足", true);
        }
    }
    public void setHuiChengNum()
    {
        // The counter shows at most 99. A count of 150 shows "99", 0 shows "0", and any other
        // count, or a missing item entry, shows getPropNum(34) as it is.
        if (UtilJsonData.getPropEx(34) != null && UtilJsonData.getPropNum(34) > 99)
        {
            huichengButtonNum.text = "99";
        }
        else if (UtilJsonData.getPropEx(34) != null && UtilJsonData.getPropNum(34) == 0)
        {
            huichengButtonNum.text = "0";
        }
        else
        {
            huichengButtonNum.text = UtilJsonData.getPropNum(34).ToString();
        }
    }
    private void sendUseItem(int num, int id)
    {

        // The request always asks for one unit of the given item.
        JsonCommand jc = new JsonCommand("role.useItem");
        jc.appendParam("itemId", id);
        jc.appendParam("num", 1);
        GameAuxiliary.sendDataWait(jc, useItemBreck);
    }


    public bool useItemBreck(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The teleport only starts after the server accepts the item use. On failure, no
            // teleport is called.
            BriraTroHelper.instance.teleporMap(2, 0);
        }

        return true;
    }
    /// <summary>
    /// 公会
    /// </summary>
    public void GUILDBUT()
    {
        Log.error("打开行会界面");

        BriraTroHelper.instance.PlaySound(2);
        // Cached guild data opens the guild panel at once. Without it, the server is asked, and
        // getGuildInfo_BlackCall picks which panel to show.
        if (CQGameVariable.myCQGuildData != null)
        {
            guildPanel.SetActive(true);
            jiaruhanghui.SetActive(false);
        }
        else
        {
            getGuildInfo();
        }
    }
    /// <summary>
    /// Same as GUILDBUT but never contacts the server. With no cached guild data, it does nothing
    /// beyond playing the sound.
    /// </summary>
    public void GUILDBUTres()
    {
        BriraTroHelper.instance.PlaySound(2);
        if (CQGameVariable.myCQGuildData != null)
        {
            guildPanel.SetActive(true);
            jiaruhanghui.SetActive(false);
        }
    }
    /// <summary>
    /// 当前角色的行会信息
    /// </summary>
    public void getGuildInfo()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("guild.getGuildInfo"), getGuildInfo_BlackCall);
    }
    bool getGuildInfo_BlackCall(ReceiveData data)
    {
        // On success, the guild panel replaces the join panel. On failure, the cached guild data
        // is cleared and the join panel is shown, so later GUILDBUT clicks query the server again.
        if (data.isSuccess())
        {
            guildPanel.SetActive(true);
            jiaruhanghui.SetActive(false);
        }
        else
        {
            Log.log("当前没有行会");
            CQGameVariable.myCQGuildData = null;
            jiaruhanghui.SetActive(true);
            guildPanel.SetActive(false);
        }
        return data.isSuccess();
    }
    public void setName()
    {
        // Sprite paths are built from the job number; for example, job 2 loads
        // "Texture/ui/mainUI/head_2".
        headIcon.sprite = UtilPic.setUGUISprite("Texture/ui/mainUI/head_" + CQGameVariable._cqRoleBase.job);
        jobTypeImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(CQGameVariable._cqRoleBase.job));
        levelNum.text = CQGameVariable._cqRoleBase.Level.ToString();
        nameText.text = CQGameVariable._cqRoleBase.roleName;

        setGuildName();
    }

    public void setGuildName()
    {
        if (CQGameVariable.myCQGuildData != null)
        {
            guildNameText.text = CQGameVariable.myCQGuildData.Guild_name;
        }
        else
        {
            guildNameText.text = "无工会";
        }
    }
    public void setLevel()
    {
        levelNum.text = CQGameVariable._cqRoleBase.Level.ToString();
        setExpNum();
    }
    public void setExpNum()
    {
        // The row id assumes 99 rows per job. For example, job 2 at level 10 reads row (2-1)*99+10
        // = 109.
        int id = ((CQGameVariable._cqRoleBase.job - 1) * 99) + CQGameVariable._cqRoleBase.Level;


        var nextP = GameData.getInstance.getTableByID<cq_info_roleattribute>(TABLE_NAME.cq_info_roleattribute, id);

        // If no row is found, the bar keeps its previous fill.
        if (nextP != null)
        {
            Log.log("next != null");
            // Below level 90, the fill is exp divided by the row's Exp; for example, 500 / 2000 =
            // 0.25. A row Exp of 0 or less gives an empty bar, and level 90 or above shows a full
            // bar.
            if (CQGameVariable._cqRoleBase.Level < 90)
            {
                if (nextP.Exp > 0)
                {

                    expImage.fillAmount = CQGameVariable._cqRoleBase.exp * 1.0f / nextP.Exp;

                }
                else
                {
                    expImage.fillAmount = 0;
                }
            }
            else
            {
                expImage.fillAmount = 1;
            }
        }
    }
    public void setHpMp()
    {
        // Bars use current over maximum for HP and MP, and the numeric labels show both values as
        // "current/max".
        hpImage.fillAmount = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP];
        maImage.fillAmount = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP];
        hpNumText.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] + "/" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP];
        mpNumText.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] + "/" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP];

        // The round bars and their percent labels are optional; each one is skipped when not
        // assigned.
        if (roundHpImage != null)
        {
            roundHpImage.fillAmount = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP];
        }
        if (roundMpImage != null)
        {
            roundMpImage.fillAmount = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP];
        }
        if (roundHpText != null)
        {
            // Percent labels are rounded to whole numbers by the "F0" format.
            roundHpText.text = (CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP] * 100).ToString("F0") + "%";
        }
        if (roundMpText != null)
        {
            roundMpText.text = (CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentMP] / CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP] * 100).ToString("F0") + "%";
        }
    }
    public void characterButtonInit()
    {
        // propertyParentCon is searched for in the scene on every click. If none is active,
        // nothing happens, not even the click sound.
        propertyParentCon itPropertyParentCon = FindObjectOfType<propertyParentCon>();
        if (itPropertyParentCon != null)
        {
            BriraTroHelper.instance.PlaySound(2);
            itPropertyParentCon.openCharbackButton();
        }
    }
    public void headIconButtonInit()
    {
        propertyParentCon itPropertyParentCon = FindObjectOfType<propertyParentCon>();
        if (itPropertyParentCon != null)
        {
            BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
            itPropertyParentCon.openCharbackButton();
        }
    }
    public void miniPackInit()
    {

        propertyParentCon itPropertyParentCon = FindObjectOfType<propertyParentCon>();
        if (itPropertyParentCon != null)
        {
            BriraTroHelper.instance.PlaySound(2);
            itPropertyParentCon.openCharbackButton();
            // The character view is opened before the pack view, which is the same step as
            // characterButtonInit plus one more.
            itPropertyParentCon.openPackBackButton();
        }

    }
    /// <summary>
    /// Updates only the round HP bar and its label; for example, a=37 and b=120 give a fill of
    /// 0.308 and the text "31%". roundHpImage is not null-checked here, so it must be assigned, and
    /// b must be above zero for a finite ratio.
    /// </summary>
    public void setHpMp(float a, float b)
    {
        roundHpImage.fillAmount = a / b;
        if (roundHpText != null)
        {
            roundHpText.text = (a / b * 100).ToString("F0") + "%";
        }
    }

    /// <summary>
    /// Round MP counterpart of setHpMp(float, float), with the same rules on roundMpImage and b.
    /// </summary>
    public void setMp(float a, float b)
    {
        roundMpImage.fillAmount = a / b;
        if (roundMpText != null)
        {
            roundMpText.text = (a / b * 100).ToString("F0") + "%";
        }
    }
    public void setExpValue()
    {
        // Forces the experience bar full without reading the role's experience.
        expImage.fillAmount = 1;
    }
    public void setFightingText()
    {
        // Needs both the power display object and the role data. The object must carry a
        // fightingCapacityCon for init to be called on it.
        if (fightingGame != null && CQGameVariable._cqRoleBase != null)
        {
            fightingGame.GetComponent<fightingCapacityCon>().init(CQGameVariable._cqRoleBase.power);
        }
    }



    /// <summary>
    /// 攻击选择
    /// </summary>
    public void attackTypeSet()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        var mapTable = GameData.getInstance.getTableByID<cq_info_city>(TABLE_NAME.cq_info_city, 1);
        Log.log("CQGameVariable._cqRoleBase.mapId" + CQGameVariable._cqRoleBase.mapId);
        // On map 100, the mode cannot change: the click sound plays but nothing else happens.
        if (CQGameVariable._cqRoleBase.mapId == 100)
        {
            return;
        }
        // Modes step forward through the AttackType values. A value of 5 or more wraps back to
        // heping, so repeated clicks cycle through the modes.
        if ((int)CQGameVariable._cqAttacType < 5)
        {
            CQGameVariable._cqAttacType = CQGameVariable._cqAttacType + 1;
        }
        else
        {
            CQGameVariable._cqAttacType = AttackType.heping;
        }

        // The new mode is applied locally and drawn right away. The server reply is not waited
        // for, and attackType_BlackCall does not undo the change on failure.
        attackType((int)CQGameVariable._cqAttacType);
        attackText.text = intAttack();
        attackTextImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + intAttackImage());
    }

    /// <summary>
    /// 切换行会模式
    /// </summary>
    public void setAttackGuild()
    {
        // Only the button sprite is updated here; attackText keeps its previous label.
        CQGameVariable._cqAttacType = AttackType.hanghui;
        intAttackImage();
        attackTextImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + intAttackImage());
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    /// <returns></returns>
    public string intAttackImage()
    {
        // Maps each mode to its button sprite name. Any value outside the five handled modes falls
        // back to the heping sprite.
        if (CQGameVariable._cqAttacType == AttackType.heping)
        {
            Log.log("和平模式");
            return "bigButton_4";
        }
        else if (CQGameVariable._cqAttacType == AttackType.shane)
        {
            Log.log("善恶模式");
            return "bigButton_5";
        }
        else if (CQGameVariable._cqAttacType == AttackType.hanghui)
        {
            Log.log("行会");
            return "bigButton_7";
        }
        else if (CQGameVariable._cqAttacType == AttackType.gongji)
        {
            Log.log("全体攻击");
            return "bigButton_6";
        }
        else if (CQGameVariable._cqAttacType == AttackType.zudui)
        {
            Log.log("编组攻击");
            return "bigButton_8";
        }
        return "bigButton_4";
    }
    /// <summary>
    /// 设置文本
    /// </summary>
    /// <returns></returns>
    public string intAttack()
    {
        // Label counterpart of intAttackImage, with the same fallback to the heping label.
        if (CQGameVariable._cqAttacType == AttackType.heping)
        {
            Log.log("和平模式");
            return "和平";
        }
        else if (CQGameVariable._cqAttacType == AttackType.shane)
        {
            Log.log("善恶模式");
            return "善恶";
        }
        else if (CQGameVariable._cqAttacType == AttackType.hanghui)
        {
            Log.log("行会");
            return "行会";
        }
        else if (CQGameVariable._cqAttacType == AttackType.gongji)
        {
            Log.log("全体攻击");
            return "攻击";
        }
        else if (CQGameVariable._cqAttacType == AttackType.zudui)
        {
            Log.log("编组攻击");
            return "组队";
        }
        return "和平";
    }
    public void setShouUuoUp(bool isOpen)
    {
        if (isOpen)
        {
            // The menu target is given in this panel's local space and converted to a world point
            // with TransformPoint. iTween then moves the menu there over 0.3 seconds, to y -420
            // when open and y -313 when closed.
            Vector3 it = new Vector3(-78, -420, 0);
            Vector3 itLogSende = base.gameObject.transform.TransformPoint(it);
            iTween.MoveTo(shrinkMenu, iTween.Hash("time", 0.3f, "position", itLogSende));
            // Chat visibility follows the isShow field, not the isOpen argument.
            setMainViewChatBool(isShow);
        }
        else
        {
            Vector3 it = new Vector3(-78, -313, 0);
            Vector3 itLogSende = base.gameObject.transform.TransformPoint(it);
            iTween.MoveTo(shrinkMenu, iTween.Hash("time", 0.3f, "position", itLogSende));
            setMainViewChatBool(isShow);
        }
    }
    public void itweenSyntony()
    {

        Log.log("动画回掉");
        setMainViewChatBool(isShow);
    }
    public void setUpShrink(bool isShow_1, bool isShow_2)
    {
    }


    /// <summary>
    /// The parameter hides the isShow field, so this method only uses the value passed in.
    /// </summary>
    public void setMainViewChatBool(bool isShow)
    {

        if (mainViewChatGame != null)
        {
            mainViewChatGame.SetActive(isShow);

            // When the chat is shown, the chat controller in the scene is asked to rebuild through
            // resInit.
            if (isShow)
            {
                mainViewChatCon castiCon = FindObjectOfType<mainViewChatCon>();
                if (castiCon != null)
                {
                    castiCon.resInit();
                }
            }
        }
    }

    /// <summary>
    /// 设置攻击模式
    /// </summary>
    public void attackType(int monId)
    {
        JsonCommand jsonData = new JsonCommand("fight.attackType");
        jsonData.appendParam("attackType", monId);
        // The mode is sent as its integer value. attackType_BlackCall only returns the success
        // flag.
        GameAuxiliary.sendDataWait(jsonData, attackType_BlackCall);
    }
    public bool attackType_BlackCall(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }

    public void JiNengBUT()
    {
        // Skill panel creation is handed to mainInterface; nothing happens, and no sound plays, if
        // none is found.
        mainInterface obmainInterface = FindObjectOfType<mainInterface>();
        if (obmainInterface != null)
        {
            obmainInterface.creatJineng();
            BriraTroHelper.instance.PlaySound(2);
        }
    }


    /// <summary>
    /// 获取攻击模式,盟主或者会长模式不发是赋值（param）
    /// </summary>
    public void getAttackType()
    {
        // The request is only sent while CQGameVariable.LoginEd is false.
        if (!CQGameVariable.LoginEd)
        {
            GameAuxiliary.sendDataWait(new JsonCommand("fight.getAttackType"), getAttackType_BlackCall);
        }
    }

    public bool getAttackType_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The reply is cast to JsonReceiveData, and its integer field attackType is cast
            // straight to AttackType before the label and sprite are redrawn.
            CQGameVariable._cqAttacType =(AttackType)UtilJson.getInt((data as JsonReceiveData).Data, "attackType");
            Log.error(CQGameVariable._cqAttacType);
            attackText.text = intAttack();
            attackTextImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + intAttackImage());
        }
        return data.isSuccess();
    }
}
