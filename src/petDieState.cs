/*
 * Pet death state that only marks the character as dead on entry; its Update does nothing each
 * frame.
 */
using UnityEngine;
using DG.Tweening;

public class petDieState : BaseState
{
	public petDieState(FSMContext context)
		: base(context)
	{
	}
	public override void Enter(object  arg1, object arg2 = null)
	{
		
		base.Enter(arg1, arg2);
		mContext.mMgr.getChar().mCurrentState = CurrentState.Die;

	}
	
	public override void Do()
	{
		base.Do();
		
	}
	
	public override void Update(float dt)
	{
		
	}
}
