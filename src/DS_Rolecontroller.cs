/*
 * Drives one role's skills. ShuaXinSkill loads skill1 through skill8, Update repeats skill 2 on a
 * timer while openAutoAttack is set, and each AcSkill method picks its targets before its
 * PlaySkill method animates and reports the cast. Skills 2 and 4 play at once when the target is
 * within disDaoDaZidong; otherwise they hand the target and their PlaySkill method to _onClickMove
 * so the move ends in the cast. Skills 3 and 8 collect nearby players and the role's pet into one
 * comma-separated id list for roleAcHit, skill 5 targets the role itself, and skill 6 asks the
 * server for a pet.
 */
using System.Text;
using UnityEngine;
using WW;
using DragonU3DSDK;
using LitJson;
using System;

public class DS_Rolecontroller : RoleController
{
    /// <summary>
    /// Last effect taken from ObjectPool by PlaySkill2 or PlaySkill4.
    /// </summary>
    [HideInInspector]
    public GameObject texiao1;

    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Slots one to eight receive GetSkillIdZuiZhong of 301 to 308 in order; skill9 is left as it
    /// was.
    /// </summary>
    public override void ShuaXinSkill()
    {
        skill1 = BriraTroHelper.GetSkillIdZuiZhong(301);
        skill2 = BriraTroHelper.GetSkillIdZuiZhong(302);
        skill3 = BriraTroHelper.GetSkillIdZuiZhong(303);
        skill4 = BriraTroHelper.GetSkillIdZuiZhong(304);
        skill5 = BriraTroHelper.GetSkillIdZuiZhong(305);
        skill6 = BriraTroHelper.GetSkillIdZuiZhong(306);
        skill7 = BriraTroHelper.GetSkillIdZuiZhong(307);
        skill8 = BriraTroHelper.GetSkillIdZuiZhong(308);

        Log.error(skill1 + "sfksdfklsdfosiweofusidofhvsdjk");
    }


    /// <summary>
    /// yanchiTime adds up frame time. Once it passes yanchiTimes with auto attack on, it resets and
    /// skill 2 fires through TongYiBUT unless the cooldown slot for skill2 / 100 is running. For
    /// example, with yanchiTimes 0.5 at 60 fps, a check happens about every 31st frame.
    /// </summary>
    public override void Update()
    {
        yanchiTime += Time.deltaTime;
        if (openAutoAttack)
        {
            if (yanchiTime > yanchiTimes)
            {
                yanchiTime = 0;
                if (!skillcds[BriraTroHelper.GetSkillBUT(skill2 / 100)].isOpenCD)
                {
                    TongYiBUT(skill1But.gameObject, AcSkill2);
                }
            }
        }

    }



    /// <summary>
    /// Turns auto attack off for the base skill 1 cast and back on after one second, unless the
    /// role has died by then.
    /// </summary>
    public override void AcSkill1()
    {
        openAutoAttack = false;
        DTime.ExecuteAfterSeconds(1, () =>
        {
            if (!isdead)
            {
                openAutoAttack = true;
            }

        });
        base.AcSkill1();

    }



    /// <summary>
    /// Turning auto attack on here makes Update keep recasting this skill.
    /// </summary>
    public override void AcSkill2()
    {
        openAutoAttack = true;
        InitAttDisAndFindDis(skill2);
        if (!isdead)
        {
            getTarget(0);
            // The target must exist and be enabled. Within disDaoDaZidong it casts now; otherwise
            // _onClickMove gets the target, auto movement and PlaySkill2 to run on arrival.
            if (GetFindTarget() != null && GetFindTarget().enabled)
            {
                if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
                {
                    Log.error("距离太近" + GetFindTarget().isdead);
                    PlaySkill2();
                    return;
                }
                else
                {
                    _onClickMove.targetObj = GetFindTarget().gameObject;
                    Log.error("找到攻击目标");
                    _onClickMove.zidongMove = true;
                    _onClickMove.playSkillAc = PlaySkill2;
                }
            }
            else
            {
                NoHaveTar();
            }

        }
        return;


    }

    public override void PlaySkill2()
    {
        if (!isdead)
        {
            _statePlayer = StatePlayer.Attack;

            if (GetFindTarget() != null)
            {
                // Spawns the pooled effect and uses the role's own y for the target point, so the
                // role turns only on the horizontal plane. It then starts the effect toward the
                // target with disMaxZidong.
                texiao1 = Singleton<ObjectPool>.Instance.SwpanObject("linghunhuofu", transform.position, Quaternion.identity, 2);
                Vector3 vec3 = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
                transform.rotation = Quaternion.LookRotation(vec3);
                EffectBase Eb = texiao1.GetComponent<EffectBase>();
                Eb.InitDir(GetFindTarget().gameObject, disMaxZidong, this, skill2);
                Eb.isMove = true;
                PlayAttack(CQStringConst.AnimFaAttack, skill2);
                Log.log(skill2 + "skkkkk");
                // Reports the cast with the target's id, then stops click movement.
                SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill2, GetFindTarget().IdSelf);
                _onClickMove.isMove = false;
            }
            else
            {
                NoHaveTar();
            }


        }
    }
    /// <summary>
    /// Every player within disDaoDaZidong that getZhiYuAndFang accepts is added as "id,". SendAtcPu
    /// runs once for each player in range, before that filter is applied.
    /// </summary>
    public override void AcSkill3()
    {

        InitAttDisAndFindDis(skill3);
        StringBuilder roleAcTar = new StringBuilder();

        foreach (OtherPlayer otp in CQGameVariable.playerDic.Values)
        {
            Log.error(disDaoDaZidong);
            if (Vector3.Distance(transform.position, otp.transform.position) < disDaoDaZidong)
            {
                Log.error("在加血范围内");
                SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill3, IdSelf);
                Log.log(skill3 + "skkkkk");
                if (getZhiYuAndFang(otp.IdSelf))
                {
                    roleAcTar.Append(otp.IdSelf + ",");
                }
            }
        }
        PlaySkill3();
        // petDicFrom maps the role to its pet id, and the pet must also be present in petDic
        // before its distance is checked.
        if (CQGameVariable.petDicFrom.ContainsKey(IdSelf) && CQGameVariable.petDic.ContainsKey(CQGameVariable.petDicFrom[IdSelf]))
        {
            if (Vector3.Distance(transform.position, CQGameVariable.petDic[CQGameVariable.petDicFrom[IdSelf]].transform.position) < disDaoDaZidong)
            {
                roleAcTar.Append(CQGameVariable.petDicFrom[IdSelf] + ",");
            }
        }
        // The role's own id goes last, with no trailing comma. For example, players 7 and 9, pet
        // 12 and role 5 give "7,9,12,5".
        roleAcTar.Append(IdSelf);
        roleAcHit(skill3, roleAcTar.ToString(), 1);
    }

    public override void PlaySkill3()
    {

        PlayAttack(CQStringConst.AnimFaAttack, skill3);
        _onClickMove.isMove = false;
    }

    /// <summary>
    /// Auto attack resumes after one second unless the role died. Targeting then follows AcSkill2
    /// with PlaySkill4, but without the check that the target is enabled.
    /// </summary>
    public override void AcSkill4()
    {
        DTime.ExecuteAfterSeconds(1, () =>
        {
            if (!isdead)
            {
                openAutoAttack = true;
            }

        });

        InitAttDisAndFindDis(skill4);
        if (!isdead)
        {
            getTarget(0);
            if (GetFindTarget() != null)
            {
                if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
                {
                    Log.error("距离太近");
                    PlaySkill4();
                    return;
                }
                else
                {
                    _onClickMove.targetObj = GetFindTarget().gameObject;
                    Log.error("找到攻击目标");
                    _onClickMove.zidongMove = true;
                    _onClickMove.playSkillAc = PlaySkill4;
                }
            }
            else
            {
                NoHaveTar();
            }

        }
        return;
    }

    public override void PlaySkill4()
    {

        if (!isdead)
        {
            _statePlayer = StatePlayer.Attack;

            if (GetFindTarget() != null)
            {
                // Same as PlaySkill2 but spawns the "shidushu" effect and reports skill4.
                texiao1 = Singleton<ObjectPool>.Instance.SwpanObject("shidushu", transform.position, Quaternion.identity, 2);
                Vector3 vec3 = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
                transform.rotation = Quaternion.LookRotation(vec3);
                EffectBase Eb = texiao1.GetComponent<EffectBase>();
                Eb.InitDir(GetFindTarget().gameObject, disMaxZidong, this, skill4);
                Eb.isMove = true;
                PlayAttack(CQStringConst.AnimFaAttack, skill4);
                Log.log(skill4 + "skkkkk");
                SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill4, GetFindTarget().IdSelf);
                _onClickMove.isMove = false;
            }
            else
            {
                NoHaveTar();
            }

        }

    }
    /// <summary>
    /// Turns auto attack off and reports the role itself as the target. The int overload of
    /// roleAcHit sends only if getisEnemy accepts the role's own id for skill5.
    /// </summary>
    public override void AcSkill5()
    {
        openAutoAttack = false;
        InitAttDisAndFindDis(skill5);
        SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill5, IdSelf);
        roleAcHit(skill5, IdSelf, 1);
        PlaySkill5();
    }

    public override void PlaySkill5()
    {
        if (!isdead)
        {
            PlayAttack(CQStringConst.AnimFaAttack, skill5);
            _onClickMove.isMove = false;
        }
    }

    /// <summary>
    /// Reports the cast, then requests a pet with isHave 0 at the role's current position and
    /// rotation.
    /// </summary>
    public override void AcSkill6()
    {

        InitAttDisAndFindDis(skill6);
        SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill6, IdSelf);
        callPet(skill6, 0, transform.position, transform.rotation);
        PlaySkill6();
    }

    public override void PlaySkill6()
    {
        if (!isdead)
        {
            PlayAttack(CQStringConst.AnimFaAttack, skill6);
            _onClickMove.isMove = false;
        }
    }

    /// <summary>
    /// 召唤宠物
    /// </summary>
    /// <param name="a"></param>
    public virtual void callPet(int a, int isHave, Vector3 posEnd, Quaternion roEnd)
    {
        // Only the local role sends. The parentheses are stripped from the Vector3 and Quaternion
        // text, so "(1.0, 0.0, 2.0)" becomes "1.0, 0.0, 2.0". It uses sendData, so no reply
        // handler is attached here.
        if (IdSelf == CQGameVariable._cqRoleBase.id)
        {
            JsonCommand command = new JsonCommand("fight.callPet");
            command.appendParam("skillId", a);
            command.appendParam("isHave", isHave);
            command.appendParam("posEnd", posEnd.ToString().Replace("(", "").Replace(")", ""));
            command.appendParam("roEnd", roEnd.ToString().Replace("(", "").Replace(")", ""));
            GameAuxiliary.sendData(command);
        }
    }

    /// <summary>
    /// Returns true only when the reply reports success.
    /// </summary>
    public virtual bool callPet_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {


            return true;
        }
        return false;
    }


    public override void AcSkill7()
    {
        base.AcSkill7();
    }


    public override void PlaySkill7()
    {
        base.PlaySkill7();
    }


    public override void AcSkill8()
    {
        // Builds the same id list as AcSkill3, using skill8, and ends with the string overload of
        // roleAcHit.
        InitAttDisAndFindDis(skill8);
        Log.error("子类AcSkill3");
        StringBuilder roleAcTar = new StringBuilder();

        foreach (OtherPlayer otp in CQGameVariable.playerDic.Values)
        {

            if (Vector3.Distance(transform.position, otp.transform.position) < disDaoDaZidong)
            {
                Log.error("在加血范围内");
                SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill8, IdSelf);
                Log.log(skill2 + "skkkkk");
                if (getZhiYuAndFang(otp.IdSelf))
                {
                    roleAcTar.Append(otp.IdSelf + ",");
                }
            }
        }
        PlaySkill8();
        if (CQGameVariable.petDicFrom.ContainsKey(IdSelf) && CQGameVariable.petDic.ContainsKey(CQGameVariable.petDicFrom[IdSelf]))
        {
            if (Vector3.Distance(transform.position, CQGameVariable.petDic[CQGameVariable.petDicFrom[IdSelf]].transform.position) < disDaoDaZidong)
            {
                roleAcTar.Append(CQGameVariable.petDicFrom[IdSelf] + ",");
            }
        }
        roleAcTar.Append(IdSelf);
        roleAcHit(skill8, roleAcTar.ToString(), 1);
    }

    public override void PlaySkill8()
    {

        PlayAttack(CQStringConst.AnimFaAttack, skill8);
        _onClickMove.isMove = false;
    }



}
