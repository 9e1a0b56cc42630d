/*
 * Drives a character's nine skills and how they are aimed and cast. ShuaXinSkill loads the skill
 * ids, and the AcSkill methods start a cast: some fire at once, while skill4 and skill9 may first
 * hand the target and a PlaySkill callback to _onClickMove so the role can walk into range. The
 * PlaySkill methods face the target, spawn pooled effects, report the cast through SendAtcPu and
 * play the attack animation. Skill4 doubles as the auto attack: AcSkill4 turns openAutoAttack on,
 * and Update keeps triggering it while its cooldown entry is not open. Skills 2 and 5 are aimed by
 * dragging: the MoveStart handlers show two pooled markers, OnUpdateHuo and OnUpdateHuo2 move them
 * with a joystick on each OnUpdate, and the Up and MoveEnd handlers spawn the effect at the
 * marker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WW;

public partial class FS_Rolecontroller : RoleController {
	/// <summary>
	/// Most of these fields hold the latest pooled effect spawned by the matching PlaySkill method,
	/// and each new cast replaces the reference.
	/// </summary>
	[HideInInspector]public GameObject huoqiu;
	[HideInInspector]public GameObject leidian;
	[HideInInspector]public GameObject mofadun;
	[HideInInspector]public GameObject diyuleiguang;
	[HideInInspector]public GameObject kangjuhuohuan;
	[HideInInspector]public GameObject baoliehuoyan;
	[HideInInspector]public GameObject jiguangdianying;

	public override void Awake()
	{
		base.Awake();
	}

/// <summary>
/// Fills skill1 to skill9 from ids 201 to 209 through BriraTroHelper.GetSkillIdZuiZhong; the Ac and
/// Play methods below pass these values on to effects, hits and SendAtcPu.
/// </summary>
public override void ShuaXinSkill()
	{
		//合并技能
		skill1 = BriraTroHelper.GetSkillIdZuiZhong(201);
		skill2 = BriraTroHelper.GetSkillIdZuiZhong(202);
		skill3 = BriraTroHelper.GetSkillIdZuiZhong(203);
		skill4 = BriraTroHelper.GetSkillIdZuiZhong(204);

		skill5 = BriraTroHelper.GetSkillIdZuiZhong(205);
		skill6 = BriraTroHelper.GetSkillIdZuiZhong(206);
		skill7 = BriraTroHelper.GetSkillIdZuiZhong(207);
		skill8 = BriraTroHelper.GetSkillIdZuiZhong(208);
		skill9 = BriraTroHelper.GetSkillIdZuiZhong(209);
	}

	/// <summary>
	/// Replaces the base Update with the auto attack loop. yanchiTime grows every frame, and once
	/// it passes yanchiTimes with openAutoAttack on and skill4's cooldown entry not open, skill4
	/// fires through the skill1 button. skill4/100 is integer division, so 20401 would look up
	/// entry 204.
	/// </summary>
	public override void Update()
	{
		yanchiTime += Time.deltaTime;
		if (openAutoAttack && yanchiTime > yanchiTimes  && !skillcds[BriraTroHelper.GetSkillBUT(skill4/100)].isOpenCD)
		{
			TongYiBUT(skill1But.gameObject,AcSkill4);
		}
	}

	/// <summary>
	/// Runs the base per-tick work, then moves whichever aim markers for skills 2 and 5 are being
	/// dragged.
	/// </summary>
	public override void OnUpdate()
	{
		base.OnUpdate();
		OnUpdateHuo();
		OnUpdateHuo2();
	}
	#region 字类覆盖AcSkill1函数

	/// <summary>
	/// 子类AcSkill1
	/// </summary>
	public override void AcSkill1()
	{
		// Auto attack is off for one second around this cast, and the delayed callback turns it
		// back on only if the role is still alive then.
		openAutoAttack = false;
		DTime.ExecuteAfterSeconds(1.0f, () =>
		{
			if (!isdead)
			{
				openAutoAttack = true;
			}
		});
		base.AcSkill1();
	}
	/// <summary>
	/// 子类playskill1
	/// </summary>
	public override void PlaySkill1()
	{
		//火球术
		  Log.error( GetFindTarget() + "技能" + skill1);
		if (isdead)
		{
			return;
		}
	
		// The state switches to Attack before the target checks, so it stays Attack even on the
		// no-target and dead-target returns.
		_statePlayer = StatePlayer.Attack;
		if (GetFindTarget() == null)
		{
			NoHaveTar();
			return;
		}
		if (GetFindTarget().GetComponent<CQ_Base_Role>().isdead)
		{
			return;
		}

		// Loads table row 201 into the shared _cq_info_magicatt field before the effect is
		// spawned.
		_cq_info_magicatt= GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, 201);
		huoqiu = Singleton<ObjectPool>.Instance.SwpanObject("huoqiushu", transform.position, Quaternion.identity, 2);
		// The target position is flattened to the role's own height, so LookRotation turns the
		// role only around the vertical axis.
		Vector3 targetPoint1 = new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z);
		Vector3 dir1 = (targetPoint1 - transform.position).normalized;
		transform.rotation = Quaternion.LookRotation(dir1);
		EffectBase hp = huoqiu.GetComponent<EffectBase>();

		// InitDir gives the effect its target, the range disMaxZidong, its owner and the skill id,
		// and isMove is switched on only after that.
		hp.InitDir(GetFindTarget().gameObject, disMaxZidong, this, skill1);
		hp.isMove = true;
		PlayAttack(CQStringConst.AnimFaAttack, skill1);
		SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill1, GetFindTarget().IdSelf);
		// Clearing isMove ends the walk block in OnclikMove.Update, so the role stays in place for
		// the cast.
		_onClickMove.isMove = false;
	}
    #endregion

    /// <summary>
    /// Coroutine that calls ac once per frame until timer runs out. The timer is reduced before
    /// each call, so the frame that takes it to zero or below still calls ac. For example, 0.05 s
    /// with 0.02 s frames gives three calls.
    /// </summary>
    IEnumerator TeXiaoMove(float timer, System.Action  ac)
	{
		while (timer > 0)
		{
			timer -= Time.deltaTime;
			ac();
			yield return null;
		}
		
	}
    #region 字类覆盖AcSkill2函数

    /// <summary>
    /// 子类AcSkill2
    /// </summary>
    public override void AcSkill2()
	{
		// Skill2 is cast through the drag handlers OnMoveStart, OnUp and OnMoveEnd, so this entry
		// point only logs.
		Log.error("子类AcSkill2");
	}
	/// <summary>
	/// 子类playskill2
	/// </summary>
	public override void PlaySkill2()
	{
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		// Faces the aim marker placed by OnMoveStart and moved by OnUpdateHuo, flattened to the
		// role's height; tempHuoZhishi must already exist.
		dir = (new Vector3(tempHuoZhishi.transform.position.x, transform.position.y, tempHuoZhishi.transform.position.z) - transform.position).normalized;
		transform.rotation = Quaternion.LookRotation(dir);
		PlayAttack(CQStringConst.AnimFaAttack, skill2);
		_onClickMove.isMove = false;
	} 
	#endregion


	#region 字类覆盖AcSkill3函数


	/// <summary>
	/// 子类AcSkill3
	/// </summary>
	public override void AcSkill3()
	{
		// The skill targets the role itself, since the hit uses its own IdSelf. The send and the
		// hit both run before PlaySkill3's isdead check.
		Log.error("子类AcSkill3魔法盾");
		InitAttDisAndFindDis(skill3);
		SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill3, IdSelf);
		roleAcHit(skill3, IdSelf);
		PlaySkill3();

	}
	/// <summary>
	/// 子类playskill3
	/// </summary>
	public override void PlaySkill3() {
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		PlayAttack(CQStringConst.AnimFaAttack, skill3);
		_onClickMove.isMove = false;
	}
	#endregion


	#region 字类覆盖AcSkill4函数

	/// <summary>
	/// 子类AcSkill4
	/// </summary>
	public override void AcSkill4()
	{
		// Turning openAutoAttack on lets Update call this method again whenever its conditions
		// hold, so one press starts a repeating attack.
		openAutoAttack = true;
		Log.error("子类AcSkill4");
		InitAttDisAndFindDis(skill4);
		if (isdead)
		{
			return;
		}
		// Within disDaoDaZidong the skill fires now. Otherwise the target and PlaySkill4 go to
		// _onClickMove, whose Update chases the target and invokes playSkillAc on arrival.
		getTarget();
		if (GetFindTarget() != null)
		{
			if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
			{
				Log.error("距离太近");

				PlaySkill4();
			}
			else
			{
				_onClickMove.targetObj = GetFindTarget().gameObject;
				Log.error("找到攻击目标");
				_onClickMove.zidongMove = true;
				_onClickMove.playSkillAc = PlaySkill4;
			}
		}
		else {
			NoHaveTar();
		}
		
		
	}
	/// <summary>
	/// 子类playskill4
	/// </summary>
	public override void PlaySkill4() {

		if (isdead)
		{
			Log.error("dead");
			return;
		}
		_statePlayer = StatePlayer.Attack;
		Log.error("执行攻击动作");
		if (GetFindTarget() != null)
		{
			Log.error(GetFindTarget().isdead + "-=" + GetFindTarget().gameObject.activeSelf);
			
			dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
			transform.rotation = Quaternion.LookRotation(dir);
			// The effect spawns at the target's position rather than at the role.
			leidian = Singleton<ObjectPool>.Instance.SwpanObject("leidianshu", GetFindTarget().transform.position, Quaternion.identity, 2);
			leidian.GetComponent<EffectBase>().Init(this, skill4);
			SendAtcPu(GetFindTarget().transform.position, transform.eulerAngles, transform.position, skill4, 1);
			roleAcHit(skill4, GetFindTarget().IdSelf);
			PlayAttack(CQStringConst.AnimFaAttack, skill4);
		}
		else
		{
			NoHaveTar();
		}
		_onClickMove.isMove = false;
	}

	#endregion


	#region 字类覆盖AcSkill5函数

	/// <summary>
	/// 子类AcSkill5
	/// </summary>
	public override void AcSkill5()
	{
		// Skill5 is cast through the second set of drag handlers OnMoveStart2, OnUp2 and
		// OnMoveEnd2, so this only logs.
		Log.error("子类AcSkill4");
	}
	/// <summary>
	/// 子类playskill5
	/// </summary>
	public override void PlaySkill5() {
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		dir = (new Vector3(tempHuo2zhishi.transform.position.x, transform.position.y, tempHuo2zhishi.transform.position.z) - transform.position).normalized;
		transform.rotation = Quaternion.LookRotation(dir);

		PlayAttack(CQStringConst.AnimFaAttack, skill5);
		_onClickMove.isMove = false;
	}
	#endregion


	
	#region 字类覆盖AcSkill6函数

	/// <summary>
	/// 子类AcSkill6 地雷
	/// </summary>
	public override void AcSkill6()
	{
		// Skills 6, 7 and 8 share this shape: the cast is reported at the role's own position with
		// IdSelf, then the effect is spawned on the role without looking for a target.
		Log.error("子类AcSkill3");
		InitAttDisAndFindDis(skill6);
		SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill6, IdSelf);
		PlaySkill6();
	}
	/// <summary>
	/// 子类playskill6
	/// </summary>
	public override void PlaySkill6()
	{
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		diyuleiguang = Singleton<ObjectPool>.Instance.SwpanObject("diyuleiguang", transform.position, Quaternion.identity, 2);
		diyuleiguang.GetComponent<EffectBase>().Init(this, skill6);
		PlayAttack(CQStringConst.AnimFaAttack, skill6);
		_onClickMove.isMove = false;
	}
	#endregion


	#region 字类覆盖AcSkill7函数

	/// <summary>
	/// 子类AcSkill7
	/// </summary>
	public override void AcSkill7()
	{
		Log.error("子类AcSkill3");
		InitAttDisAndFindDis(skill7);
		SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill7, IdSelf);

		PlaySkill7();

	}
	/// <summary>
	/// 子类playskill7
	/// </summary>
	public override void PlaySkill7()
	{
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		kangjuhuohuan = Singleton<ObjectPool>.Instance.SwpanObject("kangjuhuohuan", transform.position, Quaternion.identity, 2);
		kangjuhuohuan.GetComponent<EffectBase>().Init(this, skill7);
		PlayAttack(CQStringConst.AnimFaAttack, skill7);
		_onClickMove.isMove = false;
	}
	#endregion
	#region 字类覆盖AcSkill8函数
	/// <summary>
	/// 子类AcSkill8
	/// </summary>
	public override void AcSkill8()
	{
		Log.error("子类AcSkill3");
		InitAttDisAndFindDis(skill8);
		SendAtcPu(transform.position, transform.eulerAngles, transform.position, skill8, IdSelf);
		PlaySkill8();

	}
	/// <summary>
	/// 子类playskill8
	/// </summary>
	public override void PlaySkill8()
	{
		Log.error("的的标的");
		if (isdead)
		{
			return;
		}
		// Unlike skills 6 and 7, this effect takes the role's current rotation, so it points the
		// way the role faces.
		jiguangdianying = Singleton<ObjectPool>.Instance.SwpanObject("jiguangdianying", new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation, 2);
		jiguangdianying.GetComponent<EffectBase>().Init(this, skill8);
		PlayAttack(CQStringConst.AnimFaAttack, skill8);
		_onClickMove.isMove = false;
	}
	#endregion

	#region 字类覆盖AcSkill9函数

	/// <summary>
	/// 子类AcSkill9
	/// </summary>
	public override void AcSkill9()
	{
		// Same flow as AcSkill4, except that openAutoAttack is turned on one second later, and
		// only if the role is still alive, rather than at once.
		DTime.ExecuteAfterSeconds(1.0f, () =>
		{
			if (!isdead)
			{
				openAutoAttack = true;
			}
		});
		InitAttDisAndFindDis(skill9);
		Log.error("子类AcSkill4");
		if (isdead)
		{
			return;
		}

		getTarget();
		if (GetFindTarget() != null)
		{
			if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
			{
				Log.error("距离太近");

				PlaySkill9();
			}
			else
			{
				_onClickMove.targetObj = GetFindTarget().gameObject;
				Log.error("找到攻击目标");
				_onClickMove.zidongMove = true;
				_onClickMove.playSkillAc = PlaySkill9;
			}
		}
		else {
			NoHaveTar();
		}
	}
	/// <summary>
	/// 子类playskill9
	/// </summary>
	public override void PlaySkill9() {
		if (isdead)
		{
			Log.error("dead");
			return;
		}
		_statePlayer = StatePlayer.Attack;
		Log.error("执行攻击动作");
		if (GetFindTarget() != null)
		{
			dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
			transform.rotation = Quaternion.LookRotation(dir);
			// The effect spawns on the target, and the report, hit and animation follow the same
			// order as PlaySkill4.
			baoliehuoyan = Singleton<ObjectPool>.Instance.SwpanObject("baoliehuoyan", GetFindTarget().transform.position, Quaternion.identity, 2);
			baoliehuoyan.GetComponent<EffectBase>().Init(this, skill9);
			SendAtcPu(GetFindTarget().transform.position, transform.eulerAngles, transform.position, skill9, 1);
			roleAcHit(skill9, GetFindTarget().IdSelf);
			PlayAttack(CQStringConst.AnimFaAttack, skill9);
		}
		else
		{
			NoHaveTar();
		}
		_onClickMove.isMove = false;
	}
	#endregion

	/// <summary>
	/// 瞄准提示
	/// </summary>
	private bool _turnBase = false;
	/// <summary>
	/// The MoveStay handlers set _turnBase and _turnBase2, and OnUpdateHuo and OnUpdateHuo2 read
	/// them, so the markers follow the joystick only while a drag is held.
	/// </summary>
	private bool _turnBase2 = false;
	private int kangju;
	/// <summary>
	/// sign_1 is 0 from OnMoveStart until OnMoveStay sets it to 1, and OnUp reads it to tell a tap
	/// from a drag.
	/// </summary>
	private int sign_1 = 0;
	/// <summary>
	/// Aim markers for skill2: tempHuoZhishi marks the aim point and tempHuoZhishi_di stays on the
	/// role. Both are created once and then only switched on and off.
	/// </summary>
	private GameObject tempHuoZhishi;
	private GameObject tempHuoZhishi_di;
	/// <summary>
	/// 按键抬起时
	/// </summary>
	public override void OnUp()
	{
		// A tap with a target, meaning no OnMoveStay since OnMoveStart, fires at once at the
		// marker that OnMoveStart placed on the target. OnMoveEnd reads that position before the
		// markers are hidden below.
		if (tempHuoZhishi && GetFindTarget() != null && sign_1 == 0)
		{
			isCanShiFang = true;
			OnMoveEnd();

		}
		else
		{
			isCanShiFang = false;
		}
		tempHuoZhishi.SetActive(false);
		tempHuoZhishi_di.SetActive(false);
	}
	/// <summary>
	/// 滑动结束时
	/// </summary>
	public override void OnMoveEnd()
	{

		// Stops the marker from tracking. A pending isQuXiao is used up and cancels this one
		// release; otherwise the effect is spawned.
		_turnBase = false;
		if (isQuXiao)
		{
			Log.error("取消");
			isQuXiao = false;

		}
		else
		{
			Log.error("攻击");
			// The effect is spawned at the origin and then moved to the marker, so it appears
			// where the player aimed.
			GameObject huozhu = Singleton<ObjectPool>.Instance.SwpanObject("huoqiang", Vector3.zero, Quaternion.identity, 2);
			EffectBase atchuozhu = huozhu.GetComponent<EffectBase>();
			huozhu.transform.position = tempHuoZhishi.transform.position;
			atchuozhu.Init(this, skill2);
			SendAtcPu(huozhu.transform.position, transform.eulerAngles, transform.position, skill2, 1);
			PlaySkill2();
		}
	}
	public override void OnMoveStay()
	{
		base.OnMoveStay();
		_turnBase = true;
		sign_1 = 1;
	}
	/// <summary>
	/// 屏幕上按下时
	/// </summary>
	public override void OnMoveStart()
	{
		// Skill2's distances are set before base.OnMoveStart, and getTarget runs before the
		// markers are placed so the aim marker can start on the found target.
		InitAttDisAndFindDis(skill2);
		base.OnMoveStart();
		
		sign_1 = 0;
		getTarget();
		// The markers come from the pool on the first press only and are parented under
		// CQGameVariable.Pool, and later presses reactivate them. Both are tilted -90 degrees
		// about X.
		if (tempHuoZhishi == null)
		{
			tempHuoZhishi = Singleton<ObjectPool>.Instance.SwpanObject("tishiquan", transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)), 2);
			tempHuoZhishi.transform.SetParent(CQGameVariable.Pool.transform);
			tempHuoZhishi_di = Singleton<ObjectPool>.Instance.SwpanObject("jinengkuai_da", transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)), 2);
			tempHuoZhishi_di.transform.SetParent(CQGameVariable.Pool.transform);
		}
		else {
			tempHuoZhishi.SetActive(true);
			tempHuoZhishi_di.SetActive(true);
		}
		
		if (GetFindTarget() != null)
		{
			Log.error(GetFindTarget().name);
			tempHuoZhishi.transform.position = GetFindTarget().transform.position;
			tempHuoZhishi_di.transform.position = transform.position;
		}
		else {

			// With no target, both markers start on the role.
			tempHuoZhishi.transform.position = transform.position;
			tempHuoZhishi_di.transform.position = transform.position;
		}

	}
	/// <summary>
	/// 直线瞄准
	/// </summary>
	public override void OnUpdateHuo()
	{

		// Runs from OnUpdate on every tick while a drag is held. The base marker stays on the role
		// and the aim marker is offset along the joystick; for example, an offset of 25 with
		// disMaxZidong 8 puts it 4 units away.
		if (_turnBase)
		{
			//====================直线瞄准===========================
			tempHuoZhishi_di.transform.position = transform.position;
			// The joystick offset (at most 50, the stick's MoveMaxDistance) is scaled so a full
			// push places the indicator at the skill range disMaxZidong.
			tempHuoZhishi.transform.position = transform.position + JoystackCc.instance.MovePosiNorm / 50f * disMaxZidong;

		}
	}
	/// <summary>
	/// Second aiming set for skill5, matching sign_1 and the tempHuoZhishi pair but driven by
	/// JoystackCc2.
	/// </summary>
	private int sign2 = 0;
	private GameObject tempHuo2zhishi;
	private GameObject tempHuo2zhishi_di;
	/// <summary>
	/// 按键抬起时
	/// </summary>
	public override void OnUp2()
	{
		// Same tap test as OnUp, but here OnMoveEnd2 fires before isCanShiFang2 is set.
		if (tempHuo2zhishi && GetFindTarget() != null && sign2 == 0)
		{
			OnMoveEnd2();
			isCanShiFang2 = true;
		}
		else
		{
			isCanShiFang2 = false;
		}
	
		tempHuo2zhishi.SetActive(false);
		tempHuo2zhishi_di.SetActive(false);
	}

	
	/// <summary>
	/// 滑动结束时
	/// </summary>
	public override void OnMoveEnd2()
	{
		_turnBase2 = false;
		if (isQuXiao)
		{
			Log.error("取消");
			isQuXiao = false;

		}
		else
		{
			Log.error("攻击");
			// Spawns the pooled bingpaoxiao object and sets it up with skill5 through its
			// BaoLieHuoYan component.
			GameObject huozhu = Singleton<ObjectPool>.Instance.SwpanObject("bingpaoxiao", Vector3.zero, Quaternion.identity, 2);
			BaoLieHuoYan atchuozhu = huozhu.GetComponent<BaoLieHuoYan>();
			huozhu.transform.position = tempHuo2zhishi.transform.position;
			atchuozhu.Init(this, skill5);
			SendAtcPu(huozhu.transform.position, transform.eulerAngles, transform.position, skill5, 1);
			PlaySkill5();
		}
	}
	public override void OnMoveStay2()
	{
		base.OnMoveStay2();
		_turnBase2 = true;
		sign2 = 1;
	}
	/// <summary>
	/// 屏幕上按下时
	/// </summary>
	public override void OnMoveStart2()
	{	InitAttDisAndFindDis(skill5);
		base.OnMoveStart2();
		Log.error(isChangAn + "465465dcsdfs");
		sign2 = 0;
		getTarget();
		// As in OnMoveStart, the markers come from the pool once and are afterwards only switched
		// on and off.
		if (tempHuo2zhishi == null)
		{
			tempHuo2zhishi = Singleton<ObjectPool>.Instance.SwpanObject("tishiquan", transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)), 2);
			tempHuo2zhishi.transform.SetParent(CQGameVariable.Pool.transform);
			tempHuo2zhishi_di = Singleton<ObjectPool>.Instance.SwpanObject("jinengkuai_da", transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)), 2);
			tempHuo2zhishi_di.transform.SetParent(CQGameVariable.Pool.transform);
		}
		else {
			tempHuo2zhishi.SetActive(true);
			tempHuo2zhishi_di.SetActive(true);
		}
		
		if (GetFindTarget() != null)
		{
			Log.error(GetFindTarget().name);
			tempHuo2zhishi.transform.position = GetFindTarget().transform.position;
			tempHuo2zhishi_di.transform.position = transform.position;
		}
		else {
			tempHuo2zhishi.transform.position = transform.position;
			tempHuo2zhishi_di.transform.position = transform.position;
		}

	}

	/// <summary>
	/// 直线瞄准
	/// </summary>
	public override void OnUpdateHuo2()
	{
		if (_turnBase2)
		{
			//====================直线瞄准===========================
			tempHuo2zhishi_di.transform.position = transform.position;
			// Same scaling as OnUpdateHuo, but using the second joystick.
			tempHuo2zhishi.transform.position = transform.position + JoystackCc2.instance.MovePosiNorm / 50f * disMaxZidong;

		}

	}





}
