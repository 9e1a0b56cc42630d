/*
 * Drives a skill detail panel. Init fills the icon, name, profession, level, cost and description,
 * and picks the action button's label and call delegate by whether the skill is already on the
 * skill bar. Pressing that button plays a sound and invokes call. SheZhi writes the skill into its
 * bar slot, rebuilds the bar string, stores it in tempSkillCon and sends it to the server, whose
 * reply refreshes the player's skill configuration and the bar UI.
 */
using System;
using System.Text;
using TableDataBase;
using WW;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class SkillXQ : MonoBehaviour
{
    
    public UnityEngine.UI.Button close;
    public Image tubiao;
    public Text skillname;
    public Image nameImage;
    public Text level;
    public Text miaoshu;
    public Button shezhi;

    public Text butText;
    /// <summary>
    /// Action for the set button; both Init overloads assign SheZhi or YiShezhi.
    /// </summary>
    public Action call;
    public void Close()
    {
        BriraTroHelper.instance.PlaySound(1);
        this.gameObject.SetActive(false);
    }
    
    public void Start()
    {
        // Listeners are added once here, so Init only needs to swap call.
        close.onClick.AddListener(Close);
        shezhi.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (call != null)
        {
            call();
        }
    }

    private SkillSL CurrentSkillSl;
    public Text xiaohaoText;

     public Text jobText;
    public void Init(SkillSL _skill, int _level,int expend)
    {
        tubiao.sprite = UtilPic.setUGUISprite("Texture/tubiao/" + _skill._mtmagic.SkillNameposition.ToString());
        nameImage.sprite=UtilPic.setUGUISprite("Texture/ui/pictureUI/skillName/"+_skill._mtmagic.NameImage.ToString());
        // Profession values 1, 2 and 3 each get their own label; any other value leaves jobText
        // unchanged.
        if (_skill._mtmagic.Profession == 1)
        {
            jobText.text = "战士";
        }
        else if(_skill._mtmagic.Profession == 2)
        {
            jobText.text = "法师";
        }
        else  if(_skill._mtmagic.Profession == 3)
        {
            jobText.text = "道士";
        }

        level.text = "Lv."+_level;
        level.color = GameColor.getColor(colorType.Green);
        xiaohaoText.text = expend.ToString();
        miaoshu.text = _skill._mtmagic.SkillDesc;
        skillname.text = _skill._mtmagic.ShowNameId;
        // Stored for SheZhi, which reads pos and InfoID from it.
        CurrentSkillSl = _skill;
        // tempSkillCon is the "|"-joined bar string; only a whole id on the bar counts as already set.
        if (IsOnBar(_skill._mtmagic.InfoID.ToString()))
        {
            butText.text = "已设置";
            call = YiShezhi;
        }
        else
        {
            butText.text = "设置";
            call = SheZhi;
        }

    }
    
    
    /// <summary>
    /// Fills only the icon, a fixed description, the name and the button state.
    /// </summary>
    public void Init(cq_info_magicatt _mtmagic, int _level)
    {
        tubiao.sprite = UtilPic.setUGUISprite("Texture/tubiao/" + _mtmagic.SkillNameposition.ToString());
        
        miaoshu.text = "技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍技能介绍";
        skillname.text = _mtmagic.ShowNameId;
        if (IsOnBar(_mtmagic.InfoID.ToString()))
        {
            butText.text = "已设置";
            call = YiShezhi;
        }
        else
        {
            butText.text = "设置";
            call = SheZhi;
        }

    }
    /// <summary>
    /// Matching happens after splitting: with tempSkillCon "101|2|0", id "10" is not found even
    /// though the text contains it.
    /// </summary>
    private bool IsOnBar(string id)
    {
        return Array.IndexOf(CQGameVariable.tempSkillCon.Split('|'), id) >= 0;
    }

    //技能栏技能设置
    public void SheZhi()
    {
        // Positions 1 to 7 and 8 to 14 map to the same seven slots, so pos 9 writes slot 2. Any
        // other pos changes no slot, but the bar is still sent.
        switch (CurrentSkillSl.pos)
        {
            case 1:
            case 8:
                CQGameVariable.magicConDic[1] = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 2:
            case 9:
                CQGameVariable.magicConDic[2] = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 3:
            case 10:
                CQGameVariable.magicConDic[3] = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 4:
            case 11:
                CQGameVariable.magicConDic[4]  = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 5:
            case 12:
                CQGameVariable.magicConDic[5] = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 6:
            case 13:
                CQGameVariable.magicConDic[6] = CurrentSkillSl._mtmagic.InfoID;
                break;
            case 7:
            case 14:
                CQGameVariable.magicConDic[7]  = CurrentSkillSl._mtmagic.InfoID;
                break;
        }
        configSkill();
        this.gameObject.SetActive(false);
    }

    public void YiShezhi()
    {
        Log.error("已设置");
        this.gameObject.SetActive(false);
    }

    public void configSkill()
    {
        StringBuilder str = new StringBuilder();
        // Joins slots 1 to Count with "|" and no separator after slot 7: values 11,12,0,0,0,0,0
        // give "11|12|0|0|0|0|0". Keys 1 to Count must all exist.
        for (int i = 1; i <= CQGameVariable.magicConDic.Count; i++)
        {
            if (i == 7)
            {
                str.Append(CQGameVariable.magicConDic[i]);
            }
            else
            {
                str.Append(CQGameVariable.magicConDic[i]+"|");
            }

            
        }
        
        JsonCommand jc = new JsonCommand("role.configSkill");
        jc.appendParam("skillSet", str.ToString());
        // tempSkillCon is updated before the reply arrives, so IsOnBar sees the new bar
        // immediately.
        CQGameVariable.tempSkillCon = str.ToString();
        GameAuxiliary.sendDataWait(jc, configSkill_BlackCall);
    }

    private bool configSkill_BlackCall(ReceiveData data)
    {
        // Only on success is the returned skillPlace parsed and the player's skill config and bar
        // UI rebuilt; the success flag is returned to sendDataWait.
        if (data.isSuccess())
        {
            UtilJsonData.ComMagicplace(UtilJson.getStr(((JsonReceiveData)data).Data, "skillPlace"));
            CQGameVariable._cqplayerCon.skillConfig2();
            MonoSingleton<SkillConNew>.Instance.Init2();
        }
        return data.isSuccess();
    }
    
    
}
