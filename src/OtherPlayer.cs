/*
 * Mirrors a remote player from server data. InitRole reads identity fields from JSON, and InitPos
 * places the root from pipe-separated strings. Each InitMoveData packet then keeps its start and
 * end poses as comma-separated text and, unless beYeKang is set, appends the parsed end pose to a
 * pair of parallel queues. Every Update after the first move packet runs MoveAndRota, which
 * chooses the idle or walk animation and then lets HistoryLerping glide position and child-0
 * rotation toward the queue head, dequeuing entries as they are reached. Dead, triggered while
 * live is false, tears the object down once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using WW;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using System.Collections.Concurrent;

/// <summary>
/// 其他玩家对象脚本
/// </summary>
public class OtherPlayer : CQ_Base_Role
{
    //posStar:移动起点 roStar:转向起点 posEnd:移动终点 roEnd:转向终点
    protected Vector3 posStar, roStar, posEnd, roEnd;

    protected Quaternion quaStar;
    protected Quaternion quaEnd;
    protected long timer;

    protected int targetId;
	public StatePlayer _statePlayer;
    public CQPropertyBase _cqPropertyBase;
	[HideInInspector]
	public int job;
    public WW.roleStallData otherRoleStallData;
    [HideInInspector]
    public bool live;
    /// <summary>
    /// Stays false until the first InitMoveData, so Update does no movement before then.
    /// </summary>
    protected bool recMove;
    /// <summary>
    /// Set by attack packets in subclasses and cleared by AttackE; while it is set, MoveAndRota
    /// leaves the animation alone.
    /// </summary>
    protected bool YeManKangJu;
    [HideInInspector]
    public bool isYeManKangJu;
    /// <summary>
    /// sign3 makes minimap registration happen once; sign2 marks whether the first move packet
    /// since the last queue reset has been seen.
    /// </summary>
    int sign2;
    int sign3;
    /// <summary>
    /// Time spent on the current lerp segment; it goes back to 0 whenever a queued pose is reached.
    /// </summary>
    protected float times;
    protected float timers;
    /// <summary>
    /// Start pose of the current lerp segment, updated each time a queued entry is consumed.
    /// </summary>
    protected Vector3 oldPPos;
    protected Quaternion oldRRot;

    protected Vector3 dirTONG;
    protected float Lasttimer;
    protected CapsuleCollider _capCollider;
	public override int LevelSelf()
	{
		return base.LevelSelf ();
	}

	//人物数据初始化
	public virtual void InitRole( JsonData data){
        isYeManKangJu = false;
        int _id = UtilJson.getInt( data, "id");
		UtilJson.getInt( data, "type");
		IdSelf = _id;
		job = UtilJson.getInt(data, "jobs");
		levelSelf = UtilJson.getInt(data, "level");
		roleName = UtilJson.getStr( data, "name");
		speed = normalLerpRate;
        //角色状态
        _statePlayer = StatePlayer.Idle;
		//出场
		live = true;
        otherRoleStallData = new roleStallData(UtilJson.getData(data, "roleStall"));
        cq_RoleType = CQ_RoleType.player;
    }
	//玩家初始化同步-位置
	public virtual void InitPos(string xyz,string rxyz)
	{
		Transform _transform = transform.GetComponent<Transform>();
		_transform.position = UtilTools.splitVector3Ver(xyz, '|');
		_transform.rotation =UtilTools.splitQuaternion4 (rxyz, '|');
        // The lerp start is taken from child 0, which is also the node whose rotation
        // HistoryLerping turns.
        oldPPos = transform.GetChild(0).position;
        oldRRot = transform.GetChild(0).rotation;
        Log.error(gameObject.tag);
		gameObject.tag = CQStringConst.OtherPlayer;
        Log.error(gameObject.tag);
    }

    protected string posStarstr = "";
    protected string roStarstr = "";
    protected string posEndstr = "";
    protected string roEndstr = "";
    protected string quaStarStr = "";
    protected string quaEndStr = "";
    protected string skillDir = "";
    /// <summary>
    /// speed is set to normalLerpRate by InitRole and switches to fasterLerpRate while the queue is
    /// long; closeEnough is the 0.01 distance below which a packet only updates rotation.
    /// </summary>
    protected float speed = 10F, closeEnough = 0.01F, normalLerpRate = 15F, fasterLerpRate = 100F;
    //移动data转换
    public virtual void InitMoveData(int _roleId, string _posStar, string _roStar, string _posEnd, string _roEnd, float _speed, long _timer){
        // MiniMap.instance may be absent early on, so registration is retried on each packet until
        // it succeeds once.
        if (MiniMap.instance != null && sign3==0)
        {
            sign3 = 1;
            MiniMap.instance.AddToMini(this);
        }
        recMove = true;
        posStarstr = _posStar;
        roStarstr = _roStar;
        posEndstr = _posEnd;
        roEndstr = _roEnd;
        quaStarStr = _roStar;
        quaEndStr = _roEnd;
        timer = _timer;

        // While beYeKang is true, incoming packets are not queued; the queues are emptied and
        // sign2 is reset so the next normal packet is treated as the first.
        if (beYeKang == false)
        {
            if (sign2 == 0)
            {
                sign2 = 1;
                // On that first packet the start string is overwritten with the end, so PosStar
                // equals PosEnd for it.
                posStarstr = posEndstr;
            }
            // Within closeEnough of the target only the rotation snaps; otherwise the end pose is
            // queued, e.g. a player at (0,0,0) receiving end (0,0,0.5) gets an entry.
            if (Vector3.Distance(transform.position, PosEnd) <= closeEnough)
            {
                transform.GetChild(0).rotation = QuaEnd;
            }
            else
            {
                syncPosList.Add(PosEnd);
                syncQuaList.Add(QuaEnd);
            }
        }
        else
        {
            syncPosList.Clear();
            syncQuaList.Clear();
            sign2 = 0;
        }
    }
    //攻击包转换
    public virtual void InitAttackPu(int _roleId, int acId, string _skillDir, string _posEnd, string _roEnd, long _timer, int _targetId)
    {

    }

    public virtual void Update()
    {
        if (!live)
        {
            Dead();
            return;
        }
        if (recMove)
        {
            MoveAndRota();
        }
    }
    protected System.Collections.Generic.List<Vector3> syncPosList = new System.Collections.Generic.List<Vector3>();
    protected System.Collections.Generic.List<Quaternion> syncQuaList = new System.Collections.Generic.List<Quaternion>();
    protected Vector3 currentSpeed = Vector3.one;
    protected float time = 0.2f;
    public virtual IEnumerator IstartMove()
    {
        // Accumulates the shared times counter frame by frame until it exceeds
        // CQGameVariable.tongbuTime.
        while (times <= CQGameVariable.tongbuTime)
        {
            times += Time.deltaTime;
            yield return null;
        }
    }

    //平滑移动与转换
    public virtual void MoveAndRota(){
        if (isdead==true&& posStarstr!="" && posEndstr!="")
        {
            return;
        }
        if (YeManKangJu == false && beYeKang == false)
        {
            // Idle is chosen only when start and end match and nothing is queued; the position
            // snap and idle animation run only on the change into Idle, not every frame.
            if (PosEnd == PosStar&&syncPosList.Count==0)
            {
                if (_statePlayer != StatePlayer.Idle)
                {
                    transform.position = PosEnd;
                    oldPPos = transform.position;
                    PlayIdle();
                    _statePlayer = StatePlayer.Idle;
                }
            }
            else
            {
                PlayWalk();
                _statePlayer = StatePlayer.Walk;
            }
        }

        //插值
        HistoryLerping();

    }
    //攻击结束
    public override void AttackE()
    {
        YeManKangJu = false;
    }
    //按同步队列插值移动与转向
    public virtual void HistoryLerping()
    {
        if (syncPosList.Count > 0)
        {
            times += Time.deltaTime;
            // The lerp factor is times divided by tongbuTime, and Vector3.Lerp clamps it to 1. If
            // tongbuTime were 0.2, a step would land on its target after 0.2 s, where the 0.01
            // check below pops it.
            transform.position = Vector3.Lerp(oldPPos, syncPosList[0], times / CQGameVariable.tongbuTime);
            transform.GetChild(0).rotation = Quaternion.Slerp(oldRRot, syncQuaList[0], times / CQGameVariable.tongbuTime);
            if (Vector3.Distance(transform.position, (syncPosList[0])) <= 0.01F)
            {
                transform.position = syncPosList[0];
                oldPPos = syncPosList[0];
                // Both lists are removed together, so index 0 keeps pairing a position with its
                // rotation.
                syncPosList.RemoveAt(0);
                transform.GetChild(0).rotation = syncQuaList[0];
                oldRRot = syncQuaList[0];
                syncQuaList.RemoveAt(0);
                times = 0;
            }

            // More than ten pending entries raises speed to fasterLerpRate; this speed drives
            // MoveDir and the Speed property, not the lerp above.
            if (syncPosList.Count > 10)
            {
               Log.error("jinlai======="+syncPosList.Count);
                speed = fasterLerpRate;
            }
            else
            {
                speed = normalLerpRate;
            }
        }
    }
    public override void StopMove()
    {
        PlayIdle();
        _statePlayer = StatePlayer.Idle;
    }
    public virtual void MoveDir()
    {
        // Moves through the CharacterController by dirTONG scaled by frame time and the current
        // speed.
        GetComponent<CharacterController>().Move(dirTONG * Time.deltaTime * speed);

        PlayWalk();
        _statePlayer = StatePlayer.Walk;
        if (isdead)
        {
            PlayDead();
        }
    }
    public virtual void Dead()
    {
        // The state check makes the teardown run once, even though Update calls Dead every frame
        // while live is false.
        if (_statePlayer != StatePlayer.Dead)
        {
            isdead = true;
            _statePlayer = StatePlayer.Dead;
            PlayDead();
            CQGameVariable.playerDic.Remove(idSelf);
            onDeadIcon(this);
            // When live is false the bar receives 0, 1, 0; otherwise it receives 0, the HP
            // property and 0.
            if (live == false)
            {
                _bloodBar.changeHp(0, 1, 0);
            }else
            _bloodBar.changeHp(0, _cqPropertyBase.dicPro[CQPropertyEnum.HP], 0);//更新血量
            // Destroys the object two seconds later, skipping it if it was already destroyed.
            DTime.ExecuteAfterSeconds(2F,()=>{
                if ((bool)gameObject)
                Destroy(gameObject);
            });
            Log.error("其他玩家死亡");
        }

    }
    public virtual void changeHp(float a, float b,float c,int color, int fromeId)
    {
        _bloodBar.changeHpNew(a, b, c, 2, fromeId);
    }
    public virtual void changeMp(float a, float b,float c,int color, int fromeId)
    {
        _bloodBar.changeMpNew(a, b, c, 4, fromeId);
    }



    //血量改变
    public virtual void changeHp(float a, float b)
    {
       
    }


    //生成进度条
    public virtual void InitHP()
    {
        Log.log("当前id"+idSelf);
        // Players found by CQGameSet.isGovernment get a bracketed rank title from the nobility
        // table prefixed to their name.
        if (CQGameSet.isGovernment(idSelf) != null)
        {
            var nobilityrank = GameData.getInstance.getTableByID<cq_info_nobilityrank>(TABLE_NAME.cq_info_nobilityrank, CQGameSet.isGovernment(idSelf).Rank);
            var chenghao = "[" + nobilityrank.Prop + "]  ";
            _bloodBar.InitHP(chenghao+roleName, _cqPropertyBase.dicPro[CQPropertyEnum.currentHP], _cqPropertyBase.dicPro[CQPropertyEnum.HP]);
        }
        else
        {
            _bloodBar.InitHP(roleName, _cqPropertyBase.dicPro[CQPropertyEnum.currentHP], _cqPropertyBase.dicPro[CQPropertyEnum.HP]);
        }
        _bloodBar.hpTypeImage(idSelf, CQ_RoleType.player);
    }
    public virtual void changeNameColor(int pkValue)
    {
        PkValue = pkValue;
        _bloodBar.ChangeNameColor(pkValue);
    }
    public virtual void changeNameColor_2(bool isAtk)
    {
        _bloodBar.ChangeNameColor_2(isAtk);
    }
    /// <summary>
    /// 攻击方向
    /// </summary>
    public Vector3 SkillDir
    {
        get
        {
            // Expects "x,y,z"; for example, "1,0,2" yields (1,0,2), and fewer than three parts
            // throws.
            string[] _str = skillDir.Split(',');
            return new Vector3(System.Convert.ToSingle(_str[0]), System.Convert.ToSingle(_str[1]), System.Convert.ToSingle(_str[2]));
        }
    }
    public Vector3 PosStar
    {
        get
        {
            return UtilTools.splitVector3(posStarstr);
        }
    }
    public Vector3 RoStar
    {
        get
        {
            string[] _str = roStarstr.Split(',');
            return new Vector3(System.Convert.ToSingle(_str[0]), System.Convert.ToSingle(_str[1]), System.Convert.ToSingle(_str[2]));
        }
    }
    public Vector3 PosEnd
    {
        get
        {
            return UtilTools.splitVector3(posEndstr);
        }
    }
    public Vector3 RoEnd
    {
        get
        {
            string[] _str = roEndstr.Split(',');
            return new Vector3(System.Convert.ToSingle(_str[0]), System.Convert.ToSingle(_str[1]), System.Convert.ToSingle(_str[2]));
        }
    }
	public float Speed{
		get
		{
			return this.speed;
		}
	}

	public long Timer{
		get{ 
			return this.timer;
		}
	}

    public Quaternion QuaStar
    {
        get
        {
            string[] _str = quaStarStr.Split(',');
            // Falls back to the current rotation when the text has fewer than four parts;
            // "0,0,0,1" gives the identity, while a three-part Euler string falls back.
            return _str.Length >= 4 ? new Quaternion(Convert.ToSingle(_str[0]), Convert.ToSingle(_str[1]), Convert.ToSingle(_str[2]), Convert.ToSingle(_str[3])) : this.transform.rotation;
        }
    }

    public Quaternion QuaEnd {
        get
        {
            string[] _str =quaEndStr.Split(',');
            return _str.Length >= 4 ? new Quaternion(Convert.ToSingle(_str[0]), Convert.ToSingle(_str[1]), Convert.ToSingle(_str[2]), Convert.ToSingle(_str[3])) : this.transform.rotation;
        }
    }

	public virtual void Awake(){
        //获取对象相应组件
        anim = transform.GetChild(0).GetChild(0).GetComponent<Animator>();
        playBoby = transform.GetChild(0).GetChild(0).GetComponent<PlayBoby>();
        // One PlayBoby slot per child of child 0, filled with whatever component each child
        // carries.
        allplayBoby = new PlayBoby[transform.GetChild(0).childCount];
        Log.error(allplayBoby.Length);
        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            allplayBoby[i] = transform.GetChild(0).GetChild(i).GetComponent<PlayBoby>();
        }
        _bloodBar = this.transform.GetComponentInChildren<BloodBar>();
        //鼠标射线射回的实体添加碰撞（为了地面取物和人物取物的数据绑定）
        _capCollider = GetComponent<CapsuleCollider>();
        if (_capCollider == null)
        {
            _capCollider = this.gameObject.AddComponent<CapsuleCollider>();
        }
        // A trigger capsule of radius 0.2 and height 2, centred at y 1, spans from the root up to
        // 2 units, so ray hits can find the player without it blocking movement.
        _capCollider.isTrigger = true;
        _capCollider.radius = 0.2f;
        _capCollider.height = 2.0f;
        _capCollider.center = new Vector3(0, 1, 0);

        saveColoer();
    }
}
