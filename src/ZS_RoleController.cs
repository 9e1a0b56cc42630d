/*
 * Runs this role's skills on top of RoleController. ShuaXinSkill reads the ids for skills 101 to
 * 107 through BriraTroHelper, and AcSkill1 casts skill1, skill2 or skill5 according to two
 * toggles, isBanYue and isCiSha, that AcSkill2 and AcSkill5 switch; each switch clears the other,
 * so at most one is on. The PlaySkill methods face the found target, play an animation, report the
 * cast with SendAtcPu and, for skills 2 and 5, spawn a pooled effect and after a short delay
 * collect in-cone enemies into a comma-separated id list for roleAcHit. Skills 6 and 7 do nothing.
 */
using UnityEngine;
using WW;
using DG.Tweening;
using System.Text;

/// <summary>
/// 战士角色控制器
/// </summary>
using WW.UI;

public class ZS_RoleController : RoleController
{

    /// <summary>
    /// Counts targets taken by one skill2 cast, starting at 1 for the found target; PlaySkill2
    /// resets it.
    /// </summary>
    private int banyue = 1;
    public GameObject effectPoint;

    private bool isBanYue = false;//是否开启半月
    private bool isCiSha = false;//是否开启刺杀
    /// <summary>
    /// Same counter for skill5, reset in PlaySkill5.
    /// </summary>
    int cisha;
    /// <summary>
    /// skill1 gets its starting id before base.Awake; the two distances are set after it, so both
    /// end up at 5 whatever base.Awake assigns to them.
    /// </summary>
    public override void Awake()
    {
        skill1 = 10101;

        base.Awake();
        banyueDis = 5f;
        cishaDis = 5f;
    }
    public override void ShuaXinSkill()
    {
        skill1 = BriraTroHelper.GetSkillIdZuiZhong(101);
        skill2 = BriraTroHelper.GetSkillIdZuiZhong(102);
        skill3 = BriraTroHelper.GetSkillIdZuiZhong(103);
        skill4 = BriraTroHelper.GetSkillIdZuiZhong(104);
        skill5 = BriraTroHelper.GetSkillIdZuiZhong(105);
        skill6 = BriraTroHelper.GetSkillIdZuiZhong(106);
        skill7 = BriraTroHelper.GetSkillIdZuiZhong(107);
    }
    /**<summary>攻击(第一技能)*/
    public override void AcSkill1()
    {
        // Turns auto attack on, then casts the attack that matches the toggles: skill1 when both
        // are off, skill2 with isBanYue, skill5 with isCiSha.
        openAutoAttack = true;
        if (isBanYue == false && isCiSha == false)
        {      
            InitAttDisAndFindDis(skill1);
            ZSTongYong(PlaySkill1);   
        }
        if (isBanYue&&!isCiSha)
        {
            InitAttDisAndFindDis(skill2);
            ZSTongYong(PlaySkill2);
        }
        if (!isBanYue&&isCiSha)
        {
            InitAttDisAndFindDis(skill5);
            ZSTongYong(PlaySkill5);
        }
    }
    /**<summary>半月(第二技能) */
    public override void AcSkill2()
    {
        // Switching this toggle always turns the other one off, telling the player if it was on;
        // both indicator objects are then set to match.
        if(isCiSha)
        {
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill5) + "已关闭");
        }
        isCiSha = false;
        isBanYue = !isBanYue;
        if(isBanYue)
        {
            yikaibanyue.gameObject.SetActive(true);
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill2) + "已开启");
        }
        else
        {
            yikaibanyue.gameObject.SetActive(false);
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill2) + "已关闭");
        }    
        yikaicisha.gameObject.SetActive(false);
        // skill2 / 100 drops the last two digits, e.g. 10203 / 100 = 102, which picks the button
        // whose 1-second cooldown starts.
        skillcds[BriraTroHelper.GetSkillBUT(skill2 / 100)].StartCD(1f);
    }
    public override void PlaySkill2()
    {
        banyue = 1;
        // targetIds is captured by the delayed callback and filled there, not now.
        StringBuilder targetIds = new StringBuilder();
        if (isdead == false)
        {
            _statePlayer = StatePlayer.Attack;
            Log.error("执行攻击动作");
            if (GetFindTarget() != null)
            {
                dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
                transform.rotation = Quaternion.LookRotation(dir);
                // The animation is played with skill1's id, while the cast is reported as skill2.
                PlayAttack(CQStringConst.AnimAttack, skill1);
                SendAtcPu(transform.position,
                       transform.eulerAngles,

                      transform.position, skill2, GetFindTarget().IdSelf);

                _onClickMove.isMove = false;
                jianfaTexiao = Singleton<ObjectPool>.Instance.SwpanObject("banyuezhan", transform.position, transform.rotation, 2);
                jianfaTexiao.GetComponent<EffectBase>().Init(this, skill2);
                Log.error(getDisEnemy(banyueDis).Count + "getBanYue(banyueDis).Count");
                // Hits are gathered 0.2 s later, so the target is looked up again and may have
                // changed or gone by then.
                DTime.ExecuteAfterSeconds(0.2f, () =>
                {
                    if (GetFindTarget() != null)
                    {
                        if (UmbrellaAttact(transform, GetFindTarget().transform, banyueAngle, banyueDis))//判断是否在范围内
                        {
                            Log.error("send");
                            targetIds.Append(GetFindTarget().IdSelf + ",");
                        }
                    }
                    // With more than 3 enemies within banyueDis, others are added only while
                    // banyue is below 3, so at most two besides the found target; with 3 or fewer,
                    // every other one inside the cone is added.
                    if (getDisEnemy(banyueDis).Count > 3)
                    {
                        for (int i = 0; i < getDisEnemy(banyueDis).Count; i++)
                        {
                            if (getDisEnemy(banyueDis)[i] != GetFindTarget() && banyue < 3)
                            {
                                if (UmbrellaAttact(transform, getDisEnemy(banyueDis)[i].transform, banyueAngle, banyueDis))//判断是否在范围内
                                {
                                    targetIds.Append(getDisEnemy(banyueDis)[i].IdSelf + ",");
                                    banyue++;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < getDisEnemy(banyueDis).Count; i++)
                        {
                            if (getDisEnemy(banyueDis)[i] != GetFindTarget())
                            {
                                if (UmbrellaAttact(transform, getDisEnemy(banyueDis)[i].transform, banyueAngle, banyueDis))//判断是否在范围内
                                {
                                    targetIds.Append(getDisEnemy(banyueDis)[i].IdSelf + ",");
                                }
                            }
                        }
                    }
                    // Ids end with a comma, e.g. two hits give "12,15,"; nothing is sent when no
                    // enemy was inside the cone.
                    if (targetIds.ToString() != "")
                    {
                        Log.error(targetIds.ToString());
                        roleAcHit(skill2, targetIds.ToString());
                    }
                });

            }
            else
            {
                NoHaveTar();
            }
        }
    }
    /// <summary>
    /// Suspends auto attack for 1 s while skill3 runs, turning it back on then only if the role is
    /// still alive.
    /// </summary>
    public override void AcSkill3()
    {
        openAutoAttack = false;
        DTime.ExecuteAfterSeconds(1f, () =>
        {
            if (isdead == false)
            {
                openAutoAttack = true;                
            }
        });
        InitAttDisAndFindDis(skill3);
        ZSTongYong(PlaySkill3);
    }
    /// <summary>
    /// Skill3 uses the shared ZSTongYongPlay path with zhanpuAngle, 1 and the "liehuojianfa" effect
    /// name.
    /// </summary>
    public override void PlaySkill3()
    {
        ZSTongYongPlay(skill3, zhanpuAngle, 1f, CQStringConst.AnimAttack, "liehuojianfa");
    }
    /**<summary>野蛮冲撞(第四技能) */
    public override void AcSkill4()
    {
        // PlaySkill4 is passed to ZSTongYong2 rather than to ZSTongYong as skills 1 to 3 do.
        InitAttDisAndFindDis(skill4);
        ZSTongYong2(PlaySkill4);
       
    }
    /// <summary>
    /// Plays the charge animation and moves the role by dir * 0.2 in world space on each callback
    /// DTime.Continued makes over 0.55 s.
    /// </summary>
    public override void YeManMove(float time)
    {
        PlayAttack(CQStringConst.AnimYeManAttack, skill4);
        DTime.Continued(0.55f, () =>
        {
            transform.Translate(dir * 0.2f, Space.World);
        });
    }
    public override void PlaySkill4()
    {
        if (isdead == false)
        {
            _statePlayer = StatePlayer.Attack;
            Log.error("执行攻击动作");
            // Only casts when a target exists and the role's level is at least 3 above it, e.g. 30
            // against 27 casts but 30 against 28 goes to NoHaveTar.
            if (GetFindTarget() != null && CQGameVariable._cqRoleBase.Level - GetFindTarget().LevelSelf() >= 3)
            {
                dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
                transform.rotation = Quaternion.LookRotation(dir);
                SendAtcPu(transform.position,
                       transform.eulerAngles,
                      transform.position, skill4, GetFindTarget().IdSelf);

                _onClickMove.isMove = false;
                if (CQGameVariable._cqRoleBase.Level - GetFindTarget().LevelSelf() >= 3)
                {
                    roleAcHit(skill4, GetFindTarget().IdSelf);
                }
            }
            else
            {
                NoHaveTar();
            }
        }
        else
        {
            Log.error("dead");
        }
    }
    /**<summary>刺杀剑术(第五技能) */
    public override void AcSkill5()
    {
        // Mirror of AcSkill2: turns isBanYue off and toggles isCiSha.
        if (isBanYue)
        {
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill2) + "已关闭");
        }
        isBanYue = false;
        isCiSha= !isCiSha;
        if (isCiSha)
        {
            yikaicisha.gameObject.SetActive(true);
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill5) + "已开启");
        }
        else
        {
            yikaicisha.gameObject.SetActive(false);
            UGUIUtilTips.showTips(BriraTroHelper.instance.getSkillName(skill5) + "已关闭");
        }       
        yikaibanyue.gameObject.SetActive(false);
        skillcds[BriraTroHelper.GetSkillBUT(skill5 / 100)].StartCD(1f);
    }

    public override void PlaySkill5()
    {
        cisha = 1;
        StringBuilder targetIds = new StringBuilder();
        if (isdead == false)
        {
            _statePlayer = StatePlayer.Attack;
            Log.error("执行攻击动作");
            if (GetFindTarget() != null)
            {
                dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
                transform.rotation = Quaternion.LookRotation(dir);
                PlayAttack(CQStringConst.AnimAttack, skill1);
                SendAtcPu(transform.position,
                       transform.eulerAngles,

                      transform.position, skill5, GetFindTarget().IdSelf);

                _onClickMove.isMove = false;
                jianfaTexiao = Singleton<ObjectPool>.Instance.SwpanObject("cishajianfa", transform.position, transform.rotation, 2);
                jianfaTexiao.GetComponent<EffectBase>().Init(this, skill5);
                Log.error(getDisEnemy(cishaDis).Count+"getBanYue(banyueDis).Count");
                // Hits are gathered after 0.1 s, again re-reading the found target.
                DTime.ExecuteAfterSeconds(0.1f, () =>
                {
                    if (GetFindTarget() != null)
                    {
                        if (UmbrellaAttact(transform, GetFindTarget().transform, cishaAngle, cishaDis))//判断是否在范围内
                        {
                            targetIds.Append(GetFindTarget().IdSelf + ",");
                        }

                    }
                    // With more than 2 enemies within cishaDis, at most one enemy besides the
                    // found target is added (cisha goes from 1 to 2); otherwise every other one
                    // inside the cone is added. The candidates come from getDisEnemy(banyueDis);
                    // Awake sets it and cishaDis both to 5.
                    if (getDisEnemy(cishaDis).Count > 2)
                    {
                        for (int i = 0; i < getDisEnemy(banyueDis).Count; i++)
                        {
                            if (getDisEnemy(banyueDis)[i] != GetFindTarget() && cisha < 2)
                            {
                                if (UmbrellaAttact(transform, getDisEnemy(banyueDis)[i].transform, cishaAngle, cishaDis))//判断是否在范围内
                                {
                                    targetIds.Append(getDisEnemy(banyueDis)[i].IdSelf + ",");
                                    cisha++;
                                }

                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < getDisEnemy(banyueDis).Count; i++)
                        {
                            if (getDisEnemy(banyueDis)[i] != GetFindTarget())
                            {
                                if (UmbrellaAttact(transform, getDisEnemy(banyueDis)[i].transform, cishaAngle, cishaDis))//判断是否在范围内
                                {
                                    targetIds.Append(getDisEnemy(banyueDis)[i].IdSelf + ",");
                                }
                            }
                        }
                    }
                    if (targetIds.ToString() != "")
                    {
                        Log.error(targetIds.ToString());
                        roleAcHit(skill5, targetIds.ToString());
                    }
                });

            }
            else
            {
                NoHaveTar();
            }
        }
    }
    /// <summary>
    /// Skills 6 and 7 have no behaviour for this role.
    /// </summary>
    public override void AcSkill6()
    {

    }
    public override void PlaySkill6()
    {

    }

    public override void AcSkill7()
    {


    }
    public override void PlaySkill7()
    {
    }
}
