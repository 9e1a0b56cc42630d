/*
 * Pet idle state: on entry it marks the character as idle, and its Update leaves the pet alone
 * each frame.
 */
using WW;
using UnityEngine;
using DG.Tweening;
using Spine.Unity;
using Spine;

public class petIdleState : BaseState
{
	public petIdleState(FSMContext context)
		: base(context)
	{
	}
	public override void Enter(object  arg1, object arg2 = null)
	{
		
		base.Enter(arg1, arg2);
		mContext.mMgr.getChar().mCurrentState = CurrentState.Idle;

	}
	
	public override void Do()
	{
		base.Do();
		
	}
	
	public override void Update(float dt)
	{

	}
}
