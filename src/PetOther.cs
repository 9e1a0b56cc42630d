/*
 * Pet owned by another player, shown from received data rather than by a state machine. Awake only
 * caches the animator and health bar. Init stores identity, the live flag and the monster data,
 * then fills the bar. InitAttackPu stores the received strings, places the pet at the received end
 * position and plays its attack.
 */
using UnityEngine;
using WW;

public class PetOther : OtherPlayer {
	[HideInInspector]
	public int fromRoleId;
	private cq_info_monsteratt cq_infomagicatt;

	public override void Awake()
	{

		anim = GetComponent<Animator>();
		_bloodBar = transform.GetComponentInChildren<BloodBar>();
		saveColoer ();
	}

	public override void Update()
	{
		base.Update ();
	}



	public override void InitHP() {
		cq_RoleType = CQ_RoleType.pet;
		_bloodBar.hpTypeImage(IdSelf, CQ_RoleType.pet);
		// Reads cq_infomagicatt, which Init assigns before calling this method, so the label shows
		// the monster name with the role name in brackets.
		_bloodBar.InitHP(cq_infomagicatt.Name+"("+roleName+")", _cqPropertyBase.dicPro[CQPropertyEnum.currentHP] , _cqPropertyBase.dicPro[CQPropertyEnum.HP], 0, 1F);
		
	}
	public void Init(int fromRoleId, string name, int id,bool live,cq_info_monsteratt cq_infomagicatt)
	{
		this.fromRoleId = fromRoleId;
		roleName = name;
		IdSelf = id;
		base.name = id.ToString();
		this.live = live;
		this.cq_infomagicatt = cq_infomagicatt;
		InitHP();
	}

	//攻击的时候传接受者的位置，发送者为实际位置
	public override void InitAttackPu(int _roleId,int acId,string _skillDir,
	                                  string _posEnd, string _roEnd,
	                                  long _timer,
	                                  int _targetId
	                                  )
	{
		posEndstr = _posEnd;
		roEndstr = _roEnd;
		skillDir = _skillDir;
		// The string fields are stored before PosEnd is read for the jump into place.
		transform.position = PosEnd;
		targetId = _targetId;
		Log.error ("进来父类");
		timer = _timer;
		PlayAttack (CQStringConst.AnimAttack);
		// Marks the pet as attacking once the attack animation has been started.
		_statePlayer = StatePlayer.Attack;
		
	}
}
