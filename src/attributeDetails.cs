/*
 * Fills a character attribute panel from the shared role state in CQGameVariable._cqRoleBase
 * whenever the object is enabled or resinit is called. setTheNumerical passes the power value to
 * the fightingCapacityCon component. It then writes the ID, level, job text, experience line and
 * HP/MP. setHitNum writes the paired min-max combat values, the single stats, the pk value and two
 * currency amounts. Both methods only read the shared state and set texts, so calling them again
 * just refreshes the display.
 */
using LitJson;
using WW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家详情属性界面
/// </summary>
public class attributeDetails : MonoBehaviour
{
    public Text levelNum;
    public Text jobText;

    /// <summary>
    /// 显示角色ID
    /// </summary>
    public Text toleIdText;
    /// <summary>
    /// The Text fields below must be assigned in the scene, because setTheNumerical and setHitNum
    /// write them without null checks. Stat values are formatted with F0, so they print as rounded
    /// whole numbers.
    /// </summary>
    public Slider experienceSlider;
    public Text experienceNum;
    public Text lifeNum;
    public Text magicNum;
    public Text physicalDamageNum;
    public Text physicalDefenseNum;
    public Text spellDamageNum;
    public Text spellDefenseNum;
    public Text magicalDamageNum;
    public Text hitNum;
    public Text dodgeNum;
    public Text spellHitNum;
    public Text spellDodgeNum;
    public Text luckyNum;
    public Text curseNum;
    public Text pkNum;
    public Text holyareaNum;
    public Text prestigeNum;

    /// <summary>
    /// Expected to carry a fightingCapacityCon, which receives the role's power value in
    /// setTheNumerical.
    /// </summary>
    public GameObject fightingCapacity;
    void Start()
    {

    }
    /// <summary>
    /// Runs on every activation, so the panel shows the role state at the moment it opens.
    /// </summary>
    private void OnEnable()
    {
        setTheNumerical();
        setHitNum();
    }
    /// <summary>
    /// Public entry point that performs the same refresh as OnEnable while the panel stays open.
    /// </summary>
    public void resinit()
    {
        setTheNumerical();
        setHitNum();
    }

    void setTheNumerical()
    {
        // GetComponent is called on fightingCapacity directly, so that field must be assigned. A
        // missing fightingCapacityCon component is skipped by the null check.
        fightingCapacityCon itCon = fightingCapacity.GetComponent<fightingCapacityCon>();
        if (itCon != null)
        {
            itCon.init(CQGameVariable._cqRoleBase.power);
        }
        // The header fields are optional: each one is written only when it is assigned.
        if (toleIdText != null)
        {
            toleIdText.text = CQGameVariable._cqRoleBase.id.ToString();//显示角色ID
        }
        if (levelNum != null)
        {
            levelNum.text = CQGameVariable._cqRoleBase.Level.ToString();
        }
        if (jobText != null)
        {
            jobText.text = CQGameSet.setJobTypeText(CQGameVariable._cqRoleBase.job.ToString());
        }
        // The row ID for the attribute table combines job and level. Job 2 at level 10 gives (2 -
        // 1) * 99 + 10 = 109, and job 1 at level 10 gives 10.
        int exp = (CQGameVariable._cqRoleBase.job - 1) * 99 + CQGameVariable._cqRoleBase.Level;
        var itMocio = GameData.getInstance.getTableByID<cq_info_roleattribute>(TABLE_NAME.cq_info_roleattribute, exp);
        if (itMocio != null)
        {
            Log.log("next != null");
            // Below level 90 the text shows current exp over the row's Exp value, for example
            // 350/1200. At level 90 and above, and when no row is found, current exp is shown over
            // itself, for example 350/350.
            if (CQGameVariable._cqRoleBase.Level < 90)
            {
                float exps = (float)itMocio.Exp;
                experienceNum.text = CQGameVariable._cqRoleBase.exp.ToString() + "/" + itMocio.Exp.ToString();
            }
            else
            {
                experienceNum.text = CQGameVariable._cqRoleBase.exp.ToString() + "/" + CQGameVariable._cqRoleBase.exp.ToString();
            }
        }
        else
        {
            Log.log("next == null");
            experienceNum.text = CQGameVariable._cqRoleBase.exp.ToString() + "/" + CQGameVariable._cqRoleBase.exp.ToString();
        }
        // Without a property block, HP and MP are not written, so their texts keep whatever they
        // showed before. Each prints as current/max from dicPro.
        if (CQGameVariable._cqRoleBase._cqPropertyBase != null)
        {
            float max = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP];
            lifeNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentHP].ToString("F0") + "/" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.HP].ToString("F0");

            float max2 = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP];
            magicNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.currentMP].ToString("F0") + "/" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.MP].ToString("F0");
        }
    }
    void setHitNum()
    {
        // Uses the same guard as the HP/MP block. Each pair prints as min-max, for example 12-30,
        // and single stats print alone.
        if (CQGameVariable._cqRoleBase._cqPropertyBase != null)
        {
            physicalDamageNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.phyAttackMin].ToString("F0") + "-" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.phyAttackMax].ToString("F0");
            physicalDefenseNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.phyDdefendMin].ToString("F0") + "-" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.phyDdefendMax].ToString("F0");
            spellDamageNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicAttackMin].ToString("F0") + "-" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicAttackMax].ToString("F0");
            spellDefenseNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicDdefendMin].ToString("F0") + "-" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicDdefendMax].ToString("F0");
            magicalDamageNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.scAttackMin].ToString("F0") + "-" + CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.scAttackMax].ToString("F0");
            hitNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.hitRate].ToString("F0");//命中数值
            dodgeNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.agility].ToString("F0");//敏捷数值
            spellHitNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicRate].ToString("F0");//魔法命中
            spellDodgeNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.magicDodge].ToString("F0");//魔法闪避
            luckyNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.lucky].ToString("F0");//幸运数值
            curseNum.text = CQGameVariable._cqRoleBase._cqPropertyBase.dicPro[CQPropertyEnum.curse].ToString("F0");//诅咒数值
            // The pk value comes from the role base rather than from dicPro.
            pkNum.text = CQGameVariable._cqRoleBase.pkValue.ToString();//pk数值
            // These two values are currency amounts read through UtilJsonData, not entries of the
            // property dictionary.
            holyareaNum.text = WW.UtilJsonData.getCqCurrency(cqCurrency.godPoint).ToString();//神域数值
            prestigeNum.text = WW.UtilJsonData.getCqCurrency(cqCurrency.prestige).ToString();//声望数值
        }
    }
}
