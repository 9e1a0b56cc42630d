/*
 * Locally controlled pet: it sets up physics, collider and navigation components, builds a pet
 * state machine that starts in follow mode, and drives animator flags. Each Update pulls the pet
 * back onto its owner when it strays too far and, at a fixed interval, sends its position and
 * facing to the server as a move command. Init relies on mNav, which AddComent assigns during
 * InitFSM. Death removes the pet from the shared pet table and destroys the object two seconds
 * later.
 */
using UnityEngine.AI;
using UnityEngine;
using System;
using System.Collections.Generic;
using WW;

/// <summary>    
/// 游戏角色类  
/// </summary>  
public class PetChar : CharBase
{
	[HideInInspector]
	public PetFrame _petFrame;
	/// <summary>
	/// Time of the last sync send, compared against CQGameVariable.tongbuTime in Update.
	/// </summary>
	protected float timer; //同步计时器
	public Vector3 posStar;
	public Vector3 posEnd;     //同步目的 位置
	/// <summary>
	/// Kept so the next sent segment starts where the previous one ended.
	/// </summary>
	protected Vector3 oldPosEnd;
	public Quaternion quaStar;
	public Quaternion quaEnd;
	protected Quaternion oldQua;
	private float speed;
	/// <summary>
	/// Distance in units beyond which Update teleports the pet onto its owner.
	/// </summary>
	protected float zuidis = 20;
	public cq_info_monsteratt _cq_infomonsteratt;
	protected Rigidbody ri;
	protected CapsuleCollider _charaCon;
	/// <summary>
	/// Set after each send, so that the next Update copies the sent end point into the start point.
	/// </summary>
	protected bool sign;
	/// <summary>
	/// While true, sendPetMove sends nothing.
	/// </summary>
	protected bool  isTingZhiSendMove;
	/// <summary>
	/// Seconds accumulated while the start and end points coincide; reset to zero on each send.
	/// </summary>
	protected float jishiTime;
	/// <summary>
	/// Reuses or adds a Rigidbody, CapsuleCollider and NavMeshAgent. The body is kinematic, so
	/// physics does not move it. The agent's very high angular speed and acceleration let it turn
	/// and reach speed almost at once, and priority 99 makes it yield to other agents during
	/// avoidance.
	/// </summary>
	public virtual void AddComent(){
		ri = GetComponent<Rigidbody>();
		if (ri == null)
		{
			ri = gameObject.AddComponent<Rigidbody>();
		}
		_charaCon = GetComponent<CapsuleCollider>();
		if (_charaCon == null)
		{
			_charaCon = gameObject.AddComponent<CapsuleCollider>();
		}
		ri.isKinematic = true;
		// The capsule spans local y 0 to 2, matching the agent height of 2.
		_charaCon.center = new Vector3(0, 1, 0);
		_charaCon.radius = 0.5f;
		_charaCon.height = 2;
		
		mNav = GetComponent<NavMeshAgent>();
		if (mNav == null)
		{
			mNav = gameObject.AddComponent<NavMeshAgent>();
		}
		
		mNav.angularSpeed = 36000;
		mNav.acceleration = 8 * 10000;
		mNav.radius = 0.2f;
		mNav.height = 2f;
		mNav.avoidancePriority = 99;
		saveColoer ();
	}
	protected override void InitFSM () {
		AddComent ();
		mCharFSMMgr = new petCharFSMMgr ();
		mCharFSMMgr.Init ();
		// The follow state reads the character through getChar, so setChar comes before the first
		// switch.
		mCharFSMMgr.setChar (this);
		mCharFSMMgr.ChangeStateMgr (CharStateEnum.Follow);
		Log.error(transform.position);
		// The agent stays off for 0.02 seconds, and the follow and attack states skip their work
		// while mNav.enabled is false.
		mNav.enabled = false;
		DTime.ExecuteAfterSeconds(0.02f, delegate { mNav.enabled = true;});

			/// <summary>    
			/// 初始化状态机参数  
			/// </summary>  
			anim = GetComponent<Animator> ();
			// Skill id that attspeed looks up in the magic table and the attack state sends.
			petSkillId = 9801;
	typeStr = CQStringConst.Pet;
		_bloodBar = transform.GetComponentInChildren<BloodBar>();
	}
	public virtual void changeHp(float a,float b,float c,int color,int fromeId){
		_bloodBar.changeHpNew(a,b,c, 2,fromeId);

	}
	public override float attspeed()
	{
		// Cooldown divided by 1000; for example, a ColdTime of 1500 gives 1.5 seconds.
		return GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, petSkillId).ColdTime / 1000f;
	}
	public virtual void changeMp(float a,float b,float c,int color ,int fromeId){
		_bloodBar.changeMpNew(a,b,c,4,fromeId);
	}
	public virtual void changeHp(float a,float b)
	{
	}
	/// <summary>
	/// Stores identity, names the GameObject after the id, and copies MoveSpeed into the agent. It
	/// then sets follow distance 0.6 and attack distance 2 before filling the health bar. The data
	/// argument is read at once, so it must not be null.
	/// </summary>
	public void Init(int fromRoleId, string name, int id,cq_info_monsteratt cq_infomagicatt)
	{
		this.fromRoleId = fromRoleId;
		roleName = name;
		IdSelf = id;
		base.name = id.ToString();

		this._cq_infomonsteratt = cq_infomagicatt;
		speed = _cq_infomonsteratt.MoveSpeed;
		mNav.speed = speed;
		flowDis = 0.6f;
		attackDis = 2;

		InitHP();
	}

	public virtual void InitHP() {
		cq_RoleType = CQ_RoleType.pet;
	_bloodBar.hpTypeImage(IdSelf, CQ_RoleType.pet);
		// The label is the monster name followed by the role name in brackets, for example A(B).
		_bloodBar.InitHP(_cq_infomonsteratt.Name+"("+roleName+")", _cqPropertyBase.dicPro[CQPropertyEnum.currentHP] , _cqPropertyBase.dicPro[CQPropertyEnum.HP], 0, 1F);
		
	}

	public override void OnEnable()
	{
		base.OnEnable();
		// Clears the target so the pet does not carry one over from before it was disabled.
		setNullTarget();
	}
	public override void Update()
	{
	    base.Update();

		// Beyond zuidis (20) units, the pet is placed on its owner and sent back to Follow, even
		// in the middle of an attack.
		if(Vector3.Distance(transform.position,zhurenObj.transform.position)>zuidis){
			transform.position = zhurenObj.transform.position;
			mCharFSMMgr.ChangeStateMgr(CharStateEnum.Follow);
		}
		if (setMoveTarget() != null && !setMoveTarget().GetComponent<CQ_Base_Role>().isdead) {
		Log.log ("目标"+setMoveTarget ());
	}
		// Chains segments: after sending A to B, the next send goes from B to the new position.
		if (sign) {
			posStar = oldPosEnd;
			quaStar = oldQua;
			sign = false;
		}
		// Exact equality. Time adds up while the points coincide, and after more than 10 seconds
		// sending stops until the points differ again.
		if(Vector3.Distance(posStar,posEnd) == 0){
			jishiTime += Time.deltaTime;
			if(jishiTime>10){
				isTingZhiSendMove = true;

			}
		}
		else{
			isTingZhiSendMove = false;
		}
		// The facing is taken from child 0, which the state classes rotate toward their goal.
		if (Time.time - timer >= CQGameVariable.tongbuTime) {
			timer = Time.time;
			posEnd = transform.position;
			quaEnd = transform.GetChild(0).rotation;
			sign = true;
			oldPosEnd = posEnd;
			oldQua = quaEnd;
			sendPetMove (posStar,quaStar, posEnd, quaEnd, speed, IdSelf);
		}
	}
	//同步坐标
	public void sendPetMove(Vector3 _posStart,Quaternion _roStar, Vector3 _posEnd, Quaternion _roEnd, float speed, int id)
	{
		// Sends only when getJudgeRoleId accepts fromRoleId, the pet is alive and the stop flag is
		// clear. Vectors and quaternions go as their ToString text with brackets stripped, for
		// example (1.0, 2.0, 3.0) becomes 1.0, 2.0, 3.0.
		if (CQGameVariable.getJudgeRoleId(fromRoleId) && !isdead && !isTingZhiSendMove)
		{
			jishiTime = 0;
			JsonCommand comand = new JsonCommand("fight.roleMove");
			comand.appendParam("posStar", _posStart.ToString().Replace("(", "").Replace(")", ""));
			comand.appendParam("roStar", _roStar.ToString().Replace("(", "").Replace(")", ""));
			comand.appendParam("posEnd", _posEnd.ToString().Replace("(", "").Replace(")", ""));
			comand.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", ""));
			comand.appendParam("speed", speed);
			comand.appendParam("id", id);
			comand.appendParam("typeId", (int)CQ_RoleType.pet);
		
			GameAuxiliary.sendData(comand);
		}
	}
	//黑屏回调
	public virtual bool sendPetMoveCheck_BlackCall(ReceiveData data)
	{
		// Returns whether the server reply reports success.
		bool success = data.isSuccess ();
		if (success)
		{
			return true;
		}
		return false;
	}



	
	/// <summary>
	/// Idle, walk and attack-idle are set together, so exactly one of the three is true.
	/// </summary>
	public override void Walk () {
		
		anim.SetBool (CQStringConst.AnimIdle, false);
		anim.SetBool (CQStringConst.AnimWalk, true);
		anim.SetBool (CQStringConst.AnimAttackIdle, false);
	}
	
	public override void Idle () {
		
		anim.SetBool (CQStringConst.AnimIdle, true);
		anim.SetBool (CQStringConst.AnimWalk, false);
		anim.SetBool (CQStringConst.AnimAttackIdle, false);
		
	}
	
	
	public override void Attack () {
		
		anim.SetBool (CQStringConst.AnimIdle, false);
		anim.SetBool (CQStringConst.AnimWalk, false);
		anim.SetTrigger (CQStringConst.AnimAttack);
		anim.SetBool (CQStringConst.AnimAttackIdle, true);
	
	}
	
	public override void Die () {
		
		// Empties the bar against full HP, fires the death trigger and drops the pet from
		// CQGameVariable.petDic by its id. The object stays for two seconds after the trigger
		// before it is destroyed.
		_bloodBar.changeHp(0,_cqPropertyBase.dicPro[CQPropertyEnum.HP],0,0);

		anim.SetBool (CQStringConst.AnimWalk, false);
		anim.SetBool (CQStringConst.AnimIdle, false);
		anim.SetBool (CQStringConst.AnimAttackIdle, false);
		anim.SetTrigger (CQStringConst.AnimDead);
		CQGameVariable.petDic.Remove (idSelf);
		DTime.ExecuteAfterSeconds (2, delegate {
			Destroy (gameObject);
		});
	}
}
