using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using WW;

/// <summary>
/// A monster on the map. The server spawns it (role enter reply: InitPos + _cqPropertyBase + InitHP),
/// moves it (AddMonsterMoveData -> RecMoveData), makes it attack (AddMonsterAtcData -> HitTarget),
/// changes its HP (fight.changeHp) and kills it (fight.dead); while it attacks the local player it
/// chases him locally (setController) until told to stop (YiChu / Stop2).
/// Lives on layer 9 (RoleController looks monsters up there) and goes back to the pool under its model name.
/// </summary>
public class MonsterBase : CQ_Base_Role
{
    public const int MonsterLayer = 9;

    public CQPropertyBase _cqPropertyBase;

    [HideInInspector]
    public cq_info_monsteratt _cq_info_monsteratt;

    // Move samples from the server, applied in order (same scheme as OtherPlayer).
    protected List<Vector3> syncPosList = new List<Vector3>();
    protected List<Quaternion> syncQuaList = new List<Quaternion>();
    protected Vector3 oldPPos;
    protected Quaternion oldRRot;
    protected float times;

    // Role this monster chases locally while it attacks it, and that role's id.
    protected Transform chaseTarget;
    protected int chaseTargetId;

    protected CapsuleCollider _capCollider;

    protected virtual void Awake()
    {
        anim = GetComponentInChildren<Animator>();
        _bloodBar = GetComponentInChildren<BloodBar>();
        _nav = GetComponent<NavMeshAgent>();
        _capCollider = GetComponent<CapsuleCollider>();
        if (_capCollider == null)
        {
            _capCollider = gameObject.AddComponent<CapsuleCollider>();
        }
        _capCollider.isTrigger = true;
        _capCollider.radius = 0.5f;
        _capCollider.height = 2.0f;
        _capCollider.center = new Vector3(0, 1, 0);
    }

    /// <summary>
    /// Places a (new or pooled) monster: position "x|y|z", rotation "x|y|z|w", static data from cq_info_monsteratt.
    /// </summary>
    public virtual void InitPos(string xyz, string rxyz, cq_info_monsteratt info)
    {
        _cq_info_monsteratt = info;
        cq_RoleType = CQ_RoleType.monoster;
        typeStr = CQStringConst.Monster;
        roleName = info.Name;
        levelSelf = info.Levels;
        isdead = false;
        chaseTarget = null;
        syncPosList.Clear();
        syncQuaList.Clear();
        times = 0;
        speedBase = info.MoveSpeed;
        gameObject.layer = MonsterLayer;
        gameObject.tag = CQStringConst.Monster;
        if (info.ModleScale > 0)
        {
            transform.localScale = Vector3.one * info.ModleScale;
        }
        transform.position = UtilTools.splitVector3Ver(xyz, '|');
        transform.rotation = UtilTools.splitQuaternion4(rxyz, '|');
        oldPPos = transform.position;
        oldRRot = transform.rotation;
        if (_nav != null)
        {
            _nav.speed = info.MoveSpeed;
            _nav.Warp(transform.position);
        }
        PlayIdle();
        if (MiniMap.instance != null)
        {
            MiniMap.instance.AddToMini(this);
        }
    }

    /// <summary>
    /// Name and HP bar from the server's attributes (_cqPropertyBase must be set).
    /// </summary>
    public virtual void InitHP()
    {
        if (_bloodBar == null)
        {
            return;
        }
        float scale = _cq_info_monsteratt != null && _cq_info_monsteratt.ModleScale > 0 ? _cq_info_monsteratt.ModleScale : 1F;
        _bloodBar.InitHP(roleName, _cqPropertyBase.dicPro[CQPropertyEnum.currentHP], _cqPropertyBase.dicPro[CQPropertyEnum.HP], CQGameVariable.bossDic.ContainsKey(IdSelf) ? 1 : 0, scale);
        _bloodBar.hpTypeImage(IdSelf, CQ_RoleType.monoster);
    }

    /// <summary>
    /// HP change pushed by the server: current, max, change, colour type, attacker id.
    /// </summary>
    public virtual void changeHp(float a, float b, float c, int color, int fromeId)
    {
        if (_cqPropertyBase != null)
        {
            _cqPropertyBase.UpdateHP(a, b);
        }
        if (_bloodBar != null)
        {
            _bloodBar.changeHpNew(a, b, c, 2, fromeId);
        }
    }

    /// <summary>
    /// A move pushed by the server: start/end positions "x,y,z", end rotation "x,y,z,w".
    /// </summary>
    public virtual void RecMoveData(int roleId, string posStar, string roStar, string posEnd, string roEnd, float speed, long timer)
    {
        if (isdead)
        {
            return;
        }
        if (speed > 0)
        {
            speedBase = speed;
        }
        timeBase = timer;
        _quaEndStr = roEnd;
        Vector3 end = posEnd.splitVector3(',', StringSplitOptions.RemoveEmptyEntries);
        Quaternion qua = QuaFrom(roEnd);
        if (syncPosList.Count == 0)
        {
            oldPPos = transform.position;
            oldRRot = transform.rotation;
            times = 0;
        }
        syncPosList.Add(end);
        syncQuaList.Add(qua);
    }

    protected Quaternion QuaFrom(string str)
    {
        string[] tems = (str ?? "").Split(',');
        if (tems.Length >= 4)
        {
            return new Quaternion(Convert.ToSingle(tems[0]), Convert.ToSingle(tems[1]), Convert.ToSingle(tems[2]), Convert.ToSingle(tems[3]));
        }
        return transform.rotation;
    }

    /// <summary>
    /// An attack pushed by the server: the monster stands at pos, turns to the target and plays its attack.
    /// </summary>
    public virtual void HitTarget(Vector3 pos, int targetId, int targetTypeId)
    {
        if (isdead)
        {
            return;
        }
        syncPosList.Clear();
        syncQuaList.Clear();
        transform.position = pos;
        oldPPos = pos;
        CQ_Base_Role target = CQGameVariable.getRole(targetId);
        if (target != null)
        {
            Vector3 look = target.transform.position - transform.position;
            look.y = 0;
            if (look != Vector3.zero)
            {
                transform.rotation = Quaternion.LookRotation(look);
                oldRRot = transform.rotation;
            }
        }
        PlayAttack(CQStringConst.AnimAttack);
    }

    /// <summary>
    /// The monster attacks the role at target (id): it follows it locally until YiChu / Stop2.
    /// </summary>
    public virtual void setController(Transform target, int id)
    {
        if (isdead)
        {
            return;
        }
        chaseTarget = target;
        chaseTargetId = id;
    }

    /// <summary>
    /// The monster no longer attacks the local role (it left it): stop chasing.
    /// </summary>
    public virtual void YiChu()
    {
        chaseTarget = null;
        if (_nav != null && _nav.enabled)
        {
            _nav.ResetPath();
        }
    }

    /// <summary>
    /// The monster stops where it is and goes idle.
    /// </summary>
    public virtual void Stop2()
    {
        YiChu();
        syncPosList.Clear();
        syncQuaList.Clear();
        oldPPos = transform.position;
        if (!isdead)
        {
            PlayIdle();
        }
    }

    /// <summary>
    /// Killed (fight.dead): death animation and sound, empty HP bar, off the minimap and the attackers
    /// list; two seconds later back to the pool and out of monsterDic.
    /// </summary>
    public virtual void Dead()
    {
        if (isdead)
        {
            return;
        }
        isdead = true;
        chaseTarget = null;
        syncPosList.Clear();
        syncQuaList.Clear();
        PlayDead();
        if (_bloodBar != null)
        {
            float max = _cqPropertyBase != null && _cqPropertyBase.dicPro.ContainsKey(CQPropertyEnum.HP) ? _cqPropertyBase.dicPro[CQPropertyEnum.HP] : 1;
            _bloodBar.changeHp(0, max, 0);
        }
        if (onDeadIcon != null)
        {
            onDeadIcon(this);
        }
        if (CQGameVariable._cqplayerCon != null)
        {
            CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Remove(IdSelf);
        }
        int id = IdSelf;
        DTime.ExecuteAfterSeconds(2F, () =>
        {
            MonsterBase mb;
            if (CQGameVariable.monsterDic.TryGetValue(id, out mb) && mb == this)
            {
                CQGameVariable.monsterDic.Remove(id);
                if ((bool)gameObject)
                {
                    Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _cq_info_monsteratt.MonsterModle);
                }
            }
        });
    }

    public override void PlayWalk()
    {
        if (anim != null)
        {
            base.PlayWalk();
        }
    }

    public override void PlayIdle()
    {
        if (anim != null)
        {
            base.PlayIdle();
        }
    }

    public override void PlayDead()
    {
        if (anim != null)
        {
            base.PlayDead();
        }
    }

    public override void PlayAttack(string str)
    {
        if (anim != null)
        {
            base.PlayAttack(str);
        }
    }

    public override void StopMove()
    {
        PlayIdle();
    }

    protected virtual void Update()
    {
        if (isdead)
        {
            return;
        }
        if (syncPosList.Count > 0)
        {
            // Each sample is reached in about tongbuTime seconds, as for other players.
            PlayWalk();
            times += Time.deltaTime;
            float t = CQGameVariable.tongbuTime > 0 ? times / CQGameVariable.tongbuTime : 1F;
            transform.position = Vector3.Lerp(oldPPos, syncPosList[0], t);
            transform.rotation = Quaternion.Slerp(oldRRot, syncQuaList[0], t);
            if (t >= 1F || Vector3.Distance(transform.position, syncPosList[0]) <= 0.01F)
            {
                transform.position = syncPosList[0];
                transform.rotation = syncQuaList[0];
                oldPPos = syncPosList[0];
                oldRRot = syncQuaList[0];
                syncPosList.RemoveAt(0);
                syncQuaList.RemoveAt(0);
                times = 0;
                if (syncPosList.Count == 0 && chaseTarget == null)
                {
                    PlayIdle();
                }
            }
            return;
        }
        if (chaseTarget != null)
        {
            if (!(bool)chaseTarget)
            {
                chaseTarget = null;
                return;
            }
            Vector3 to = chaseTarget.position - transform.position;
            to.y = 0;
            if (to.magnitude > disDaoDaZidong)
            {
                float step = Mathf.Max(speedBase, 1F) * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, chaseTarget.position, step);
                transform.rotation = Quaternion.LookRotation(to);
                PlayWalk();
            }
            oldPPos = transform.position;
            oldRRot = transform.rotation;
        }
    }
}
