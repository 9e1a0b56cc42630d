/*
 * Pet state manager that registers follow, idle and attack states under their CharStateEnum keys
 * and builds its own context.
 */
using UnityEngine;
public class petCharFSMMgr : BaseCharFSMMgr
{
	public override void InitState()
	{
		base.InitState();
		mStateHash.Add(CharStateEnum.Follow, new petFollowState(mContext));
		mStateHash.Add(CharStateEnum.IDLE, new petIdleState(mContext));
		mStateHash.Add(CharStateEnum.Attack, new petAttackState(mContext));
		Debug.Log("进来");
	}
	
	public override void InitContext()
	{
		mContext = new FSMContext(this);
	}
}
