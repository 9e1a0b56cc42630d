/*
 * Holds the state and behaviour shared by a fight-scene character. This includes skill ids,
 * animator and body references, movement data received from the server, rules for who counts as an
 * enemy, and the items equipped in each slot. getisEnemy decides whether roleAcHit sends a
 * fight.roleAcHit request, and the role whose IdSelf equals CQGameVariable._cqRoleBase.id is the
 * one that sends in most cases. Equipment goes from setAllEquip into otherEquipsList; setEduips
 * then picks body and weapon ids, GetIndex turns them into child indexes, and UpdateBoby and
 * UpdateWuQi switch the visible model. The colour and shader helpers walk every
 * SkinnedMeshRenderer under the role, and oldColor and oldShader reapply what saveColoer stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using System;
using LitJson;
using WW;


public class CQ_Base_Role : MonoBehaviour
{
    /// <summary>
    /// Range that DS_Rolecontroller passes to each spawned skill effect through InitDir.
    /// </summary>
    [HideInInspector]
    public float disMaxZidong = 15;
    /// <summary>
    /// Reach compared in the subclass skill methods: a target closer than this is hit at once, and
    /// a farther one is handed to auto movement first.
    /// </summary>
    [HideInInspector]
    public float disDaoDaZidong = 1.5f;

    /// <summary>
    /// The subclass checks this before playing a skill and before turning auto attack back on after
    /// a delay.
    /// </summary>
    public bool isdead = false;

    /// <summary>
    /// Backing field of IdSelf. Comparing it with CQGameVariable._cqRoleBase.id separates the local
    /// player's role from other roles.
    /// </summary>
    [HideInInspector]
    protected int idSelf;

    /// <summary>
    /// skill1 to skill9 hold the final skill ids for this role; DS_Rolecontroller.ShuaXinSkill
    /// fills the first eight.
    /// </summary>
    [HideInInspector]
    public int skill1;

    [HideInInspector]
    public int skill2;

    [HideInInspector]
    public int skill3;

    [HideInInspector]
    public int skill4;

    [HideInInspector]
    public int skill5;

    [HideInInspector]
    public int skill6;

    [HideInInspector]
    public int skill7;

    [HideInInspector]
    public int skill8;

    [HideInInspector]
    public int skill9;

    /// <summary>
    /// UpdateBoby replaces this with the Animator on the chosen body, and every Play method drives
    /// it.
    /// </summary>
    [HideInInspector]
    public Animator anim;

    public NavMeshAgent _nav;

    /// <summary>
    /// Points to the body currently shown; UpdateWuQi sends weapon changes through it.
    /// </summary>
    [HideInInspector]
    public PlayBoby playBoby;//身体组件
    /// <summary>
    /// Entry i is expected to be child i of the first child, because UpdateBoby reads the Animator
    /// from that child but toggles the object stored here.
    /// </summary>
    [HideInInspector]
    public PlayBoby[] allplayBoby;

    /// <summary>
    /// In saveColoer, player roles store a shader found by name instead of the material's own
    /// shader.
    /// </summary>
    [HideInInspector]
    public CQ_RoleType cq_RoleType = CQ_RoleType.none;


    /// <summary>
    /// Set by setAllEquip. setEduips reads it to pick a default body when slot 1010 is empty.
    /// </summary>
    private int job;

    public String typeStr;
    public bool beYeKang = false;
    /// <summary>
    /// Index last passed to UpdateBoby, recorded even when it lies outside allplayBoby.
    /// </summary>
    [HideInInspector]
    public int CurrentBoBy;
    [HideInInspector]
    public int levelSelf;

    [HideInInspector]
    public string roleName;

    [HideInInspector]
    public int PkValue = 0;

    /// <summary>
    /// Created lazily through MyAudioSource.
    /// </summary>
    private AudioSource audioSource;

    /// <summary>
    /// While true, DS_Rolecontroller.Update keeps firing skill 2 on its timer.
    /// </summary>
    [HideInInspector]
    public bool openAutoAttack = false;

    [HideInInspector]
    public BloodBar _bloodBar;

    [HideInInspector]
    public GameObject zhurenObj;

    [HideInInspector]
    public Dictionary<int, MonsterBase> MonsterAtcSelfDic = new Dictionary<int, MonsterBase>();

    public Dictionary<int, SkillBuffer> bufferDic = new Dictionary<int, SkillBuffer>();
    [HideInInspector]
    public bool isMaBi = false;

    /// <summary>
    /// dirStrBase, speedBase, timeBase and _quaEndStr are overwritten together by each RecMoveDir
    /// message; DirBase and QuaEndBase parse the two strings on demand.
    /// </summary>
    protected string dirStrBase;
	
	protected Vector3 dirBase;

	protected float speedBase;

	protected long timeBase;

    protected string _quaEndStr;
    
    /// <summary>
    /// 装备信息
    /// </summary>
    public Dictionary<int, CQPackData> otherEquipsList = new Dictionary<int, CQPackData>();//地图外装备

    [HideInInspector]
    public GameObject miniMapIcon;
    [HideInInspector]
    public GameObject miniMaxMapIcon;

    public Action<CQ_Base_Role> onDeadIcon;
    /// <summary>
    /// Written by saveColoer and reapplied to every material by oldShader.
    /// </summary>
    [HideInInspector]
    public Shader shaderOld;
    [HideInInspector]
    public bool isInshowRed;
    [HideInInspector]
    public float showStartTime;
    [HideInInspector]
    public static float SHOW_TIME;
    /// <summary>
    /// Weapon index last passed to UpdateWuQi.
    /// </summary>
    [HideInInspector]
    public int CurrentWuQi = 1;
    /// <summary>
    /// Stays white until saveColoer records a material colour; oldColor applies it.
    /// </summary>
    [HideInInspector]
    public Color colorOld = new Color(1, 1, 1, 1);
    /// <summary>
    /// The first access adds an AudioSource component and caches it, so later calls reuse the same
    /// one.
    /// </summary>
    public AudioSource MyAudioSource
    {
        get
        {
            if(audioSource == null)
            {
                audioSource = gameObject.AddComponent<AudioSource>();
            }
            return audioSource;
        }
    }

    /// <summary>
    /// Virtual so subclasses can report a level other than the stored field.
    /// </summary>
    public virtual int LevelSelf()
    {
        return levelSelf;
    }



    /// <summary>
    /// 英雄ID(唯一的)
    /// </summary>
    /// <returns></returns>
    public int IdSelf
    {
        get
        {

            return idSelf;
        }

        set

        {
            idSelf = value;
        }
    }

    /// <summary>
    /// 怪物拿目标
    /// </summary>
    /// <returns></returns>
    public void BeHitMonster(int name, int id)
    {
        // If the monster is not registered yet, BriraTroHelper.getFightObj is asked for it with
        // type 2. Because it may only arrive later, the controller is assigned after a one-second
        // delay, and only if the lookup succeeds then.
        if (CQGameVariable.getRole(name) == null)
        {
            BriraTroHelper.instance.getFightObj(name, 2);
        }
        DTime.ExecuteAfterSeconds(1, () =>
        {
            if (CQGameVariable.getRole(name) != null)
            {
                // Hands this role's transform and the given id to the monster's setController.
                CQGameVariable.getRole(name).GetComponent<MonsterBase>().setController(transform, id);
            }


        });

        Log.error("怪物追击");
    }

    /// <summary>
    /// Same lookup as BeHitMonster but with no delay, so a monster requested here and not yet
    /// present is skipped.
    /// </summary>
    public void removeBehitMonSter(int name)
    {
        if (CQGameVariable.getRole(name) == null)
        {
            BriraTroHelper.instance.getFightObj(name, 2);
        }
        if (CQGameVariable.getRole(name) != null)
        {
            CQGameVariable.getRole(name).GetComponent<MonsterBase>().YiChu();
        }

        Log.error("怪物停止追击");
    }

    /// <summary>
    /// Same no-delay lookup as removeBehitMonSter, but calls Stop2 on the monster instead of YiChu.
    /// </summary>
    public void removeStopBehitMonSter(int name)
    {
        if (CQGameVariable.getRole(name) == null)
        {
            BriraTroHelper.instance.getFightObj(name, 2);
        }

        if (CQGameVariable.getRole(name) != null)
        {
            CQGameVariable.getRole(name).GetComponent<MonsterBase>().Stop2();
        }

        Log.error("怪物停止追击");
    }

    /// <summary>
    /// 判断目标是否为敌人
    /// </summary>
    /// <param name="skill">技能id</param>
    /// <returns></returns>
    public virtual bool getisEnemy(int IdSelf, int skill = 0)
    {
        // Integer division drops the last two digits: skill 20305 gives 203. Skills in the 203,
        // 305 and 306 groups therefore treat any target as an enemy before the attack mode is
        // consulted.
        if (skill / 100 == 203 || skill / 100 == 305||skill/100==306)
        {
            return true;
        }
        // The parameter IdSelf hides the property, so every check below uses the target's id. Each
        // mode checks monsterDic and bossDic; players and pets count only under the modes that
        // list them.
        switch (CQGameVariable._cqAttacType)
        {
            case AttackType.heping:
                if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                else if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                break;
            // Players listed in shaneRoleDic count as enemies as well.
            case AttackType.shane:
                if (CQGameVariable.shaneRoleDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                else if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                else if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                break;
            // Every player counts. Every pet counts except the one that petDicFrom maps to the
            // local role.
            case AttackType.gongji:
                {
                    if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    else if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    else if (CQGameVariable.playerDic.ContainsKey(IdSelf))
                    {

                        return true;
                    }
                    else if (CQGameVariable.petDic.ContainsKey(IdSelf))
                    {
                        if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id) && CQGameVariable.petDicFrom[CQGameVariable._cqRoleBase.id] == IdSelf)
                        {
                            return false;
                        }
                        return true;
                    }

                    break;
                }
            // Players outside HanghuiRoleDic count. The local role's own pet is excluded when
            // petDicFrom has the local id, other pets count unless listed in PetGuildDic, and a
            // listed pet falls through to the monster and boss checks.
            case AttackType.hanghui:
                {
                    if (CQGameVariable.playerDic.ContainsKey(IdSelf) && !CQGameVariable.HanghuiRoleDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    if (CQGameVariable.petDic.ContainsKey(IdSelf))
                    {
                        if (CQGameVariable._cqRoleBase.petIdSelf.Equals(IdSelf) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                        {
                            return false;
                        }
                        if (!CQGameVariable.PetGuildDic.ContainsKey(IdSelf))
                        {
                            return true;
                        }
                    }
                    if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    break;
                }

            // Same shape as the hanghui case, using DuiwuRoleDic and PetDuiWuDic.
            case AttackType.zudui:
                {
                    if (CQGameVariable.playerDic.ContainsKey(IdSelf) && !CQGameVariable.DuiwuRoleDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    if (CQGameVariable.petDic.ContainsKey(IdSelf))
                    {
                        if (CQGameVariable._cqRoleBase.petIdSelf.Equals(IdSelf) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                        {
                            return false;
                        }
                        if (!CQGameVariable.PetDuiWuDic.ContainsKey(IdSelf))
                        {
                            return true;
                        }
                    }
                    if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                    {
                        return true;
                    }
                    break;
                }

            default:
                if (CQGameVariable.monsterDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                else if (CQGameVariable.bossDic.ContainsKey(IdSelf))
                {
                    return true;
                }
                break;


        }

        // Any id that matches no rule, including one found in no dictionary, is not an enemy.
        return false;
    }


    /// <summary>
    /// 普通攻击X
    /// </summary>
    /// <param name="target">目标</param>
    public virtual void roleAcHit(int a, int target, int typeId = 1)
    {
        // The local role sends fight.roleAcHit whenever getisEnemy accepts the target for skill a.
        // Any other role sends only when typeId is 4, under the same check. Replies go to
        // roleAcHit_BlackCall.
        if (IdSelf == CQGameVariable._cqRoleBase.id)
        {
            if (getisEnemy(target, a))
            {
                JsonCommand command = new JsonCommand("fight.roleAcHit");
                command.appendParam("skillId", a);
                command.appendParam("targetId", target);
                command.appendParam("typeId", typeId);
                command.appendParam("id", IdSelf);
                GameAuxiliary.sendDataWait(command, roleAcHit_BlackCall);
                return;
            }
        }
        else
        {
            if (typeId == 4)
            {
                if (getisEnemy(target, a))
                {
                    JsonCommand command = new JsonCommand("fight.roleAcHit");
                    command.appendParam("skillId", a);
                    command.appendParam("targetId", target);
                    command.appendParam("typeId", typeId);
                    command.appendParam("id", IdSelf);
                    Log.error("普攻打中" + a + "==" + target);
                    GameAuxiliary.sendDataWait(command, roleAcHit_BlackCall);
                }
            }
        }
    }

    /// <summary>
    /// The target string can hold several comma-separated ids, as built by
    /// DS_Rolecontroller.AcSkill3. This overload sends only for the local role and runs no
    /// getisEnemy check.
    /// </summary>
    public virtual void roleAcHit(int a, string target, int typeId = 1)
    {
        if (IdSelf == CQGameVariable._cqRoleBase.id)
        {
            JsonCommand command = new JsonCommand("fight.roleAcHit");
            command.appendParam("skillId", a);
            command.appendParam("targetId", target);
            command.appendParam("typeId", typeId);
            command.appendParam("id", IdSelf);
            Log.error("普攻打中==" + target);
            GameAuxiliary.sendDataWait(command, roleAcHit_BlackCall);
        }
    }

    /// <summary>
    /// Returns true only when the reply reports success.
    /// </summary>
    public virtual bool roleAcHit_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// RecMoveDir also overwrites speedBase, so a value set here lasts only until the next movement
    /// message.
    /// </summary>
    public virtual void setSpeed(float sp)
    {
        speedBase = sp;
    }

    public virtual float getSpeed()
    {
        return speedBase;
    }

    /// <summary>
    /// Splits dirStrBase on commas with empty entries removed; the string is whatever the last
    /// RecMoveDir stored.
    /// </summary>
    public Vector3 DirBase
    {
        get { return dirStrBase.splitVector3(',', StringSplitOptions.RemoveEmptyEntries); }
    }

    /// <summary>
    /// Reads four comma-separated numbers as x, y, z, w. For example, "0,0.7071,0,0.7071" gives a
    /// quarter turn about Y. Fewer than four parts throws.
    /// </summary>
    public Quaternion QuaEndBase
    {
        get
        {
            string[] tems = _quaEndStr.Split(',');
            Quaternion qua = new Quaternion(Convert.ToSingle(tems[0]), Convert.ToSingle(tems[1]), Convert.ToSingle(tems[2]), Convert.ToSingle(tems[3]));
            return qua;
        }
    }

    /// <summary>
    /// Only stores the movement fields and logs the delay; nothing here moves the role.
    /// </summary>
    public virtual void RecMoveDir(JsonData truedata)
    {

        string dirStr = UtilJson.getStr(truedata, "dir");
        float speed = UtilJson.getFloat(truedata, "speed");
        long times = UtilJson.getLong(truedata, "times");
        _quaEndStr = UtilJson.getStr(truedata, "roEnd");
        int id = UtilJson.getInt(truedata, "id");
        dirStrBase = dirStr;
        speedBase = speed;
        timeBase = times;
        // Both branches log the current server time minus the message's times value. They differ
        // only in whether the message concerns the local role.
        if (!id.Equals(CQGameVariable._cqRoleBase.id))
        {

            Log.error("延迟别人时间" + (GameVariable.getServerCurrentDateHaoMiao() - timeBase));

        }
        else
        {

            Log.error("延迟自己时间" + (GameVariable.getServerCurrentDateHaoMiao() - timeBase));

        }

    }


    /// <summary>
    /// Each Play method clears the other walk, idle and attack-idle bools so at most one stays
    /// true. Walking also passes 7 to PlayAudioRole using this role's AudioSource.
    /// </summary>
    public virtual void PlayWalk()
    {
        anim.SetBool(CQStringConst.AnimWalk, true);
        anim.SetBool(CQStringConst.AnimIdle, false);
        anim.SetBool(CQStringConst.AnimAttackIdle, false);
        D_SoundManager.Instance.PlayAudioRole(7, MyAudioSource);
    }
    public virtual void PlayIdle()
    {
        anim.SetBool(CQStringConst.AnimWalk, false);
        anim.SetBool(CQStringConst.AnimIdle, true);
        anim.SetBool(CQStringConst.AnimAttackIdle, false);
    }
    /// <summary>
    /// The bools are cleared before the dead trigger fires, so no walk or idle state stays
    /// requested.
    /// </summary>
    public virtual void PlayDead()
    {
        anim.SetBool(CQStringConst.AnimWalk, false);
        anim.SetBool(CQStringConst.AnimIdle, false);
        anim.SetBool(CQStringConst.AnimAttackIdle, false);
        anim.SetTrigger(CQStringConst.AnimDead);
    }

    /// <summary>
    /// Leaves AnimAttackIdle true after firing the given trigger.
    /// </summary>
    public virtual void PlayAttack(string str)
    {
        anim.SetBool(CQStringConst.AnimWalk, false);
        anim.SetBool(CQStringConst.AnimIdle, false);
        anim.SetTrigger(str);
        anim.SetBool(CQStringConst.AnimAttackIdle, true);
    }


    /// <summary>
    /// Checks only base layer 0 and returns false when there is no Animator.
    /// </summary>
    public bool AnimatorPlaying(string name)
    {
        if (!anim) return false;
        AnimatorStateInfo currentInfo = anim.GetCurrentAnimatorStateInfo(0);
        bool playing = currentInfo.IsName(name);
        return playing;
    }

    /// <summary>
    /// Normalized time of layer 0: the integer part counts completed loops, so 1.5 means halfway
    /// through the second play.
    /// </summary>
    public float AniTime()
    {
        AnimatorStateInfo currentInfo = anim.GetCurrentAnimatorStateInfo(0);
        float playing = currentInfo.normalizedTime;
        return playing;
    }


    /// <summary>
    /// Runs call once the named state is current on layer 0.
    /// </summary>
    public void StartIE(string animatorName, Action call)
    {
        StartCoroutine(Interval(animatorName, call));
    }

    /// <summary>
    /// The leading yield plus the do-while wait at least two frames before the first check, so a
    /// trigger set just before can take effect. If the state never becomes current, call never
    /// runs.
    /// </summary>
    IEnumerator Interval(string animatorName, Action call = null)
    {
        yield return null;
        do
        {
            yield return null;
        }
        while (!AnimatorPlaying(animatorName));
        call();
    }


    /// <summary>
    /// Runs after one frame's delta through DTime and then visits every material. Each pass
    /// overwrites shaderOld and colorOld, so the last material visited decides both.
    /// </summary>
    public void saveColoer()
    {
        DTime.ExecuteAfterSeconds(Time.deltaTime, () =>
        {
            SkinnedMeshRenderer[] rds = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer spd in rds)
            {
                foreach (Material material in spd.materials)
                {
                    if (cq_RoleType == CQ_RoleType.player)
                    {
                        shaderOld = Shader.Find(CQStringConst.OldMonsterShader);
                    }
                    else
                    {
                        shaderOld = material.shader;
                    }
                    colorOld = material.GetColor("_Color");
                }
            }
        });

    }

    public void oldColor()
    {
        changeColor(colorOld);
    }


    /// <summary>
    /// Replaces only the RGB of _Color and keeps each material's current alpha, so transparency
    /// survives a colour flash. Renderer.materials gives per-renderer instances, so shared material
    /// assets are not edited.
    /// </summary>
    protected void changeColor(Color color)
    {
        SkinnedMeshRenderer[] rds = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer spd in rds)
        {
            foreach (Material material in spd.materials)
            {
                material.SetColor("_Color", new Color(color.r, color.g, color.b, material.color.a));
            }
        }
    }


    public void startShowColor(Color color)
    {
        changeColor(color);
    }

    /// <summary>
    /// Applies the named shader to every material; only the YinShenShader also gets _AlphaScale set
    /// to type, which defaults to 1.
    /// </summary>
    public void changeShader(string shader, float type = 1)
    {
        SkinnedMeshRenderer[] rds = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        Log.error(rds.Length + "rds.Length");
        foreach (SkinnedMeshRenderer spd in rds)
        {
            foreach (Material material in spd.materials)
            {
                material.shader = Shader.Find(shader);
                if (shader == CQStringConst.YinShenShader)
                {
                    material.SetFloat("_AlphaScale", type);
                }

            }
        }
    }

    /// <summary>
    /// Reapplies the single shaderOld from saveColoer to every material, whatever each one used
    /// before.
    /// </summary>
    public void oldShader()
    {
        SkinnedMeshRenderer[] rds = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        Log.error(rds.Length + "-----------rds.Length");
        foreach (SkinnedMeshRenderer spd in rds)
        {
            foreach (Material material in spd.materials)
            {
                material.shader = shaderOld;
            }
        }
    }

    /// <summary>
    /// Empty virtual hook for subclasses.
    /// </summary>
    public virtual void AttackE()
    {

    }




    /// <summary>
    /// newGo outside allplayBoby keeps the current anim and playBoby. All bodies are
    /// hidden first, and only newGo is shown again when it is inside allplayBoby.
    /// </summary>
    public void UpdateBoby(int newGo, int oldGo = 0)
    {

        // The Animator and PlayBoby come from child newGo of the first child.
        if (newGo < allplayBoby.Length)
        {
            anim = transform.GetChild(0).GetChild(newGo).GetComponent<Animator>();
            playBoby = transform.GetChild(0).GetChild(newGo).GetComponent<PlayBoby>();
        }

        for (int i = 0; i < allplayBoby.Length; i++)
        {
            allplayBoby[i].gameObject.SetActive(false);
        }

        if (newGo < allplayBoby.Length)
        {
            allplayBoby[newGo].gameObject.SetActive(true);
        }


        // Recorded even when newGo is out of range, in which case every body stays hidden.
        CurrentBoBy = newGo;


    }

    /// <summary>
    /// Goes through the current playBoby, so when both change, UpdateBoby must run first, as
    /// ChangeEquip does.
    /// </summary>
    public void UpdateWuQi(int newGo, int oldGo = 0)
    {
        playBoby.UpdateWuqi(newGo);
        CurrentWuQi = newGo;
    }


    /// <summary>
    /// 换装
    /// </summary>
    public void ChangeEquip(int boby, int wuqi)
    {

        // Both ids pass through GetIndex, so an id with no table row shows body or weapon index 0.
        Log.log("wiqi" + GetIndex(wuqi));
        UpdateBoby(GetIndex(boby));
        UpdateWuQi(GetIndex(wuqi));


    }


    /// <summary>
    /// Returns the Index column of the cq_info_reloading row for id, or 0 when there is no row. For
    /// example, a row with Index 3 makes ChangeEquip show child 3.
    /// </summary>
    public int GetIndex(int id)
    {
        if (GameData.getInstance.getTableByID<cq_info_reloading>(TABLE_NAME.cq_info_reloading, id) != null)
        {
            return GameData.getInstance.getTableByID<cq_info_reloading>(TABLE_NAME.cq_info_reloading, id).Index;

        }
        return 0;
    }

    /// <summary>
    /// 装备信息
    /// </summary>
    /// <param name="data"></param>

    public void setAllEquip(JsonData data, int _job)
    {
        // Stored before setEduips reads it for the default body.
        job = _job;
        // Cleared first so that slots missing from the new data do not keep old items.
        if (otherEquipsList != null)
        {
            otherEquipsList.Clear();
        }
        


        // Each entry becomes a CQPackData filed under its Place; when two entries share a slot,
        // the last one wins.
        for (int i = 0; i < data.Count; i++)
        {
            CQPackData ins = new CQPackData(data[i]);
            setCqEquips(ins.Place, ins);
        }





       

        // Applies the new slots to the visible model right away.
        setEduips();

    }


    /// <summary>
    /// Reads the body id from slot 1010 and the weapon id from slot 1000; an empty slot leaves 0.
    /// </summary>
    public void setEduips()
    {
        int a = 0;
        int w = 0;
        if (getCqEquips(1010) != null)
        {
            a = getCqEquips(1010).InfoData.Id;
        }
        if (getCqEquips(1000) != null)
        {
            Log.log("武器id" + getCqEquips(1000).InfoData.Id);
            w = getCqEquips(1000).InfoData.Id;
        }

        // With no body item, jobs 1, 3 and 5 get id 1133 and jobs 2, 4 and 6 get 1134. Any other
        // job keeps 0, which GetIndex looks up like any other id.
        if (a == 0)
        {
            if (job == 1 || job == 3 || job == 5)
            {
                a = 1133;
            }
            else if (job == 2 || job == 4 || job == 6)
            {
                a = 1134;
            }

        }
        ChangeEquip(a, w);
    }

    /// <summary>
    /// 人物走路动画
    /// </summary>
    public virtual void ResumeMove()
    {

    }

    /// <summary>
    /// 人物停止动画
    /// </summary>
    public virtual void StopMove()
    {

    }

    /// <summary>
    /// Adds the item or replaces the one already in that slot.
    /// </summary>
    public void setCqEquips(int type, CQPackData itData)
    {
        if (otherEquipsList.ContainsKey(type))
        {
            otherEquipsList[type] = itData;
        }
        else
            otherEquipsList.Add(type, itData);
    }

    /// <summary>
    /// Does nothing when the slot is empty.
    /// </summary>
    public void delCqEquips(int type)
    {

        if (otherEquipsList.ContainsKey(type))
        {
            otherEquipsList.Remove(type);
        }
    }





    /// <summary>
    /// Returns null for an empty slot, which setEduips relies on.
    /// </summary>
    public CQPackData getCqEquips(int type)
    {
        if (otherEquipsList.ContainsKey(type))
        {
            return otherEquipsList[type];
        }
        return null;
    }

}
