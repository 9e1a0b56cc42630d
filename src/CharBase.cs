/*
 * Holds the shared behaviour of a controllable character. Awake builds a BaseCharFSMMgr bound to
 * this object and enters its "none" state, and each Update advances that machine. Attacks go out
 * as a "fight.roleSendAc" JsonCommand whose vectors are flattened to comma-separated text.
 * InitAttData stores the skill, target and type before sending and then calls the Attack hook. The
 * rest wraps the NavMeshAgent and Animator, picks a move target from three fields by priority, and
 * runs coroutines that wait for a named animator state before calling back or switching FSM state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using WW;

/// <summary>
/// 角色基础特征
/// </summary>
public class CharBase : CQ_Base_Role
{
    public BaseCharFSMMgr mCharFSMMgr;
    [HideInInspector]
	public bool mDie;//死亡
    [HideInInspector]
    public NavMeshAgent mNav;//寻路
    [HideInInspector]
    public CharBase mTarget;//目标
    [HideInInspector]
    public Transform mTarTrans;//攻击目标


    public float flowDis = 0.6f;//移动到距离目标的距离
    public float attackDis = 2;//攻击的距离
    //状态
    public CurrentState mCurrentState;
    [HideInInspector]
    public CQPropertyBase _cqPropertyBase;
    [HideInInspector]
    public int petSkillId;
    [HideInInspector]
    public int fromRoleId;//从哪个角色来的
    [HideInInspector]
	public GameObject AttZRTarget;//当前攻击的目标是毒
	[HideInInspector]
	public GameObject ZRAttTarget;//当前攻击自己的目标是毒
    [HideInInspector]
	public GameObject AttSelfTarget;//自由时当前攻击的自己的目标
    protected int a;
    protected int target;
    protected int typeId;



    /// <summary>
    /// Awake only delegates, so subclasses customise start-up by overriding OnAwake or InitFSM.
    /// </summary>
    public virtual void Awake()
    {
        OnAwake();
    }

    public virtual void OnEnable()
    {

    }
    /// <summary>
    /// Clearing the flag here means a disabled and re-enabled object starts out alive.
    /// </summary>
    public virtual void OnDisable()
    {
		mDie = false;
    }
    protected virtual void OnAwake()
    {
        InitFSM();
    }
    /// <summary>
	/// 初始化status
    /// </summary>
    protected virtual void InitFSM()
    {
        // setChar precedes Init and the first transition because BaseState.Enter reads the
        // character through the manager.
        mCharFSMMgr = new BaseCharFSMMgr();
        mCharFSMMgr.setChar(this);
        mCharFSMMgr.Init();
        mCharFSMMgr.ChangeStateMgr(BaseStateEnum.NONE);
    }
    public virtual void Update()
    {
        if (mCharFSMMgr != null)
        {
            mCharFSMMgr.Update();
        }
    }

    /// <summary>
    /// 发送技能攻击
    /// </summary>
    /// <param name="_posEnd">攻击后玩家所处位置</param>
    /// <param name="_roEnd">攻击后角色转向</param>
    /// <param name="_skilldir">技能作用方向</param>
    /// <param name="a">技能id</param>
    /// <param name="target">目标id</param>
    /// <param name="type">目标类型</param>
    public virtual void SendAtcPu(Vector3 _posEnd, Vector3 _roEnd, Vector3 _skilldir,int a,int target=1,int type=1)
    {
        JsonCommand jsonCommand = new JsonCommand("fight.roleSendAc");
        jsonCommand.appendParam("skillId", a);
        // Vector3.ToString gives "(x, y, z)"; dropping the parentheses leaves the comma-separated
        // "x, y, z" that is sent as posEnd.
        jsonCommand.appendParam("posEnd", _posEnd.ToString().Replace("(", "").Replace(")", ""));
        jsonCommand.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", ""));
        jsonCommand.appendParam("skillDir", _skilldir.ToString().Replace("(", "").Replace(")", ""));
        jsonCommand.appendParam("targetId", target);
        jsonCommand.appendParam("typeId", type);//目标类型是人物或者怪物
        jsonCommand.appendParam("id", IdSelf);
        GameAuxiliary.sendData(jsonCommand);
    }

    public virtual bool SendAtcCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }
    public virtual float attspeed()
    {
        return 0F;
    }
	public virtual void InitAttData(int a, int target, int typeId=1)
    {
        // The stored values are read back by roleAcHit, so they must be assigned before it runs.
        this.a = a;
        this.target = target;
        this.typeId = typeId;
        this.roleAcHit();
        Attack();
    }
	public void roleAcHit()
	{
		// Sends the current position as both end position and skill direction, with its own id as
		// target and type 4, then passes the stored skill, target and type to the base
		// implementation.
		this.SendAtcPu(transform.position, transform.eulerAngles, transform.position, a, IdSelf, 4);
		base.roleAcHit(a, target, typeId);
	}
	/// <summary>
	/// 获取当前的移动目标
	/// </summary>
    /// <returns>移动目标，没有时为null</returns>
	public GameObject setMoveTarget()
	{
		// Priority runs AttZRTarget, then ZRAttTarget, then AttSelfTarget; for example, with only
		// the last two set, ZRAttTarget is returned.
		if (AttZRTarget != null)
		{
			return AttZRTarget;
		}
		if (ZRAttTarget != null)
		{
			return ZRAttTarget;
		}
        if (AttSelfTarget)
        {
            return AttSelfTarget;
        }
        return null;
	}

	public void setNullTarget()
	{
		AttZRTarget = null;
		ZRAttTarget = null;
		AttSelfTarget = null;
        Log.error("进来");
	}

    public virtual void Walk()
    { }

    public virtual void Idle()
    { }
    

    public virtual void Fight(string name)
    { }

    public virtual void Run()
    { }
    public virtual void Action() { }
    public virtual void Die()
    { }
    //可以为怪物和玩家产生不同的受击判断以及结果
	public virtual void BeHurt(CharBase cb, int damage)
    { }
    public virtual void Attack()
    { }

    public float calDisToTarget()
    {        
        // mTarTrans comes only from SetTarget, so this throws when no target has been set.
        return Vector3.Distance(transform.position, mTarTrans.position);
    }

    public virtual void OnDie()
    {
        StopNav2();
        Die();
    }

    public void SetTarget(Transform cb)
    {
        mTarTrans = cb;
    }
    public Transform GetTarget()
    {
        return mTarTrans;
    }

    public float Ani()
    {
        if (anim)
        {
            // Length in seconds of the state currently playing on layer 0, or 0 when there is no
            // animator.
            return anim.GetCurrentAnimatorStateInfo(0).length;
        }
		return 0;
    }

    public bool AnimatorPlaying1(string name)
    {
        if (anim)
        {
            AnimatorStateInfo currentState = anim.GetCurrentAnimatorStateInfo(0);
            return anim.GetCurrentAnimatorStateInfo(0).IsName(name);
        }
		return false;
    }
    
    public void ApplyRoot(bool s)
    {
        anim.applyRootMotion = s;
    }

    public void SetSpeed(float val)
    {
        if (!mNav) return;
        mNav.speed = val;
    }
    public NavMeshAgent GetNav()
    {
        return mNav;
    }
    public void SetAniSpeed(float val)
    {
        anim.speed = val;
    }   
    
    public void Dead()
    {
        mDie = true;
    }

    public bool IsDie()
    {
        return mDie;
    }

    public void StopAni()
    {
        anim.StopPlayback();
        anim.enabled = false;
    }

    public void StopNav()
    {
        mNav.isStopped = false;
        mNav.speed = 0;
    }

    public void StopNav2()
    {
        // Stops path movement by making the agent's destination its own position.
        mNav.SetDestination(transform.position);
    }
    public void StopNav3()
    {
        // Unlike the other stop and resume helpers, this one tolerates a missing or disabled
        // agent.
        if (mNav && mNav.enabled)
        {
            mNav.isStopped = true;
        }
    }

    public void ResumeNav()
    {
        mNav.isStopped = false;
    }
    public void EnableNav()
    {
        mNav.enabled = true;
    }

    public virtual CharBase FindTarget()
    {
        Debug.LogWarning("请复写此方法!!!!!!!!!!!!!!!!!!!");
        return null;
    }

    public delegate void CallFunction();
    public void StartIE(string animatorName, CallFunction call)
    {
        StartCoroutine(Interval(animatorName, call));
    }
    public void StartIE(string animatorName, string toState, CallFunction call = null)
    {
        StartCoroutine(Interval(animatorName, toState, call));
    }
    protected virtual void PlayFrame()
    {
    }
    /// <summary>
    /// Waits at least two frames, then polls once per frame until layer 0 reports the named state,
    /// and only then invokes the callback.
    /// </summary>
    private IEnumerator Interval(string animatorName, CallFunction call = null)
    {
        yield return null;
        do
        {
            yield return null;
        }
        while (!AnimatorPlaying1(animatorName));
        call();
    }
    /// <summary>
    /// Polls from the next frame until the named state is playing, switches the FSM to toState with
    /// no arguments, then runs the optional callback.
    /// </summary>
    private IEnumerator Interval(string animatorName, string toState, CallFunction call = null)
    {
        do
        {
            yield return null;
        }
        while (!AnimatorPlaying1(animatorName));
        mCharFSMMgr.ChangeStateMgr(toState, null, null);
        if (call != null)
        {
            call();
        }
    }

}
