/*
 * Death state whose Do runs the managed character's death handling and then marks it as dead.
 */
using UnityEngine;

public class CharDieState : BaseState
{
	public CharDieState(FSMContext context) : base(context){
	}
	
	public override void Enter (object arg1, object arg2)
	{
	}

	public override void Do ()
	{
		mContext.mMgr.getChar().OnDie();
		mContext.mMgr.getChar().mCurrentState = CurrentState.Die;
	}
	public override void Next ()
	{
	}
}
