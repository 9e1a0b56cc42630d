/*
 * Pet attack state run each frame by the pet state manager. Do caches the target's transform and
 * loads the skill cooldown. Update chases the target with the agent until it is within attack
 * distance, then faces it and starts the skill on each full cooldown. A missing or dead target
 * sends the pet back to Follow and clears the target.
 */
using UnityEngine;
using WW;

/// <summary>    
/// 攻击
/// </summary>  
public class petAttackState : BaseState {
	private Vector3 target;
	private Transform targetplayer;
	private Vector3 pos;
	/// <summary>
	/// Cooldown countdown in seconds; the skill fires only on a frame where it equals the full
	/// cooldown, which is right after Do or after a refill.
	/// </summary>
	private float time;
	public petAttackState(FSMContext context)
		: base(context) {
	}
	public override void Enter(object arg1, object arg2 = null) {

		base.Enter(arg1, arg2);
		mContext.mMgr.getChar().mCurrentState = CurrentState.Fight;


	}

	public override void Do() {
		base.Do();
		targetplayer = mContext.mMgr.getChar().setMoveTarget().transform;
        time = mContext.mMgr.getChar().attspeed();
		Log.error(time+"time");

	}

	public override void Update(float dt) {
		if(mContext.mMgr.getChar().setMoveTarget() ){
			targetplayer = mContext.mMgr.getChar().setMoveTarget().transform;
		}

		// Nothing happens while the owner is missing or the agent is disabled.
		if (mContext.mMgr.getChar().zhurenObj&&mContext.mMgr.getChar().mNav.enabled) {
			if ( mContext.mMgr.getChar().setMoveTarget()!= null && !mContext.mMgr.getChar().setMoveTarget().GetComponent<CQ_Base_Role>().isdead) {
				target = targetplayer.position;
				// Both the straight-line distance and the remaining path must be under attackDis.
				// The agent is then stopped by sending it to its own position.
				if (Vector3.Distance(mContext.mMgr.getChar().transform.position, target) < mContext.mMgr.getChar().attackDis) 	{
					if(mContext.mMgr.getChar().mNav.remainingDistance<mContext.mMgr.getChar().attackDis){
						mContext.mMgr.getChar().mNav.SetDestination(mContext.mMgr.getChar().transform.position);
						// The direction keeps the pet's own height, so child 0 turns only about
						// the vertical axis.
						Vector3 dir = new Vector3(target.x, mContext.mMgr.getChar().transform.position.y, target.z) - mContext.mMgr.getChar().transform.position;
						mContext.mMgr.getChar().transform.GetChild(0).rotation = Quaternion.LookRotation(dir);

						if(time == mContext.mMgr.getChar().attspeed())
							mContext.mMgr.getChar().InitAttData(mContext.mMgr.getChar().petSkillId, targetplayer.GetComponent<CQ_Base_Role>().IdSelf, (int)CQ_RoleType.pet);

						// With a 1.5 second cooldown, the skill fires at 1.5, the timer counts
						// down over frames and refills to 1.5 at or below 0, and the next in-range
						// frame fires again.
						time -= Time.deltaTime;
						if(time <= 0){
							time = mContext.mMgr.getChar().attspeed();
						}
					}
				} else {
					// Out of range, the pet faces and walks toward the target's current position,
					// with the destination refreshed each frame.
					Vector3 dir = new Vector3(target.x, mContext.mMgr.getChar().transform.position.y, target.z) - mContext.mMgr.getChar().transform.position;
					mContext.mMgr.getChar().transform.GetChild(0).rotation = Quaternion.LookRotation(dir);
					mContext.mMgr.getChar().mNav.SetDestination(target);
					mContext.mMgr.getChar().Walk();
				}
			} else {
				mContext.mMgr.ChangeStateMgr(CharStateEnum.Follow);
				mContext.mMgr.getChar().setNullTarget();
			}



		}
	}





}
