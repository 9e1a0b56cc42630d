/*
 * Pet follow state. Each Update, while the owner exists and the agent is enabled, it aims for a
 * point one unit behind the owner. The pet walks there with the agent and idles once close. It
 * switches to Attack as soon as a living target is set.
 */
using UnityEngine;

/// <summary>    
/// 跟随
/// </summary>  
public class petFollowState : BaseState
{
	private Vector3 target;
	private Transform player;
	private Vector3 pos;
	public petFollowState(FSMContext context) : base(context)
	{
	}
	public override void Enter(object  arg1, object arg2 = null)
	{
		
		base.Enter(arg1, arg2);
		mContext.mMgr.getChar().mCurrentState = CurrentState.flower;
		
		
	}
	
	public override void Do()
	{
		base.Do();
	}
	
	public override void Update(float dt)
	{
		if(mContext.mMgr.getChar().zhurenObj&&mContext.mMgr.getChar().mNav.enabled){
			player = mContext.mMgr.getChar().zhurenObj.transform;
			
			// For example, an owner at (5,0,5) facing (0,0,1) gives a goal of (5,0,4).
			target = player.transform.forward * -1;
			pos = player.position;
			pos = pos + target * 1.0f;
			
			target = pos;
			
			// The pet stops only when both the straight distance and the remaining path are under
			// flowDis. When it is near but the path still reports more, nothing changes this
			// frame.
			if (Vector3.Distance(mContext.mMgr.getChar().transform.position, target) < mContext.mMgr.getChar().flowDis)
			{
				if(mContext.mMgr.getChar().mNav.remainingDistance<mContext.mMgr.getChar().flowDis){
					mContext.mMgr.getChar().mNav.SetDestination(mContext.mMgr.getChar().transform.position);
					mContext.mMgr.getChar().Idle();
				}
			}
			else
			{
				// Flattened to the pet's height, so the model only turns about the vertical axis.
				Vector3 dir = new Vector3(target.x, mContext.mMgr.getChar().transform.position.y, target.z) - mContext.mMgr.getChar().transform.position;
				
				mContext.mMgr.getChar().transform.GetChild(0).rotation = Quaternion.LookRotation(dir);
					mContext.mMgr.getChar().mNav.SetDestination(target);
				mContext.mMgr.getChar().Walk();
			}
			// Checked after movement, so the switch to Attack happens in the same frame.
			if ( mContext.mMgr.getChar().setMoveTarget()!= null && !mContext.mMgr.getChar().setMoveTarget().GetComponent<CQ_Base_Role>().isdead) {
				Debug.Log("目标"+mContext.mMgr.getChar().setMoveTarget());
				mContext.mMgr.ChangeStateMgr(CharStateEnum.Attack);
			}
		}else{
			// Logs the agent state and the owner whenever either check fails.
			Log.error(mContext.mMgr.getChar().mNav.enabled.ToString()+"主人为空"+mContext.mMgr.getChar().zhurenObj);
		}
	}
	
	
}
