/*
 * Walk state that reports the walk key, passes straight to Next on entry and keeps the base
 * per-frame update.
 */
using UnityEngine;

public class CharWalkState : BaseState
{
	public CharWalkState(FSMContext context):base(context){}
	
	public override string obtainType ()
	{
		return CharStateEnum.WALK;
	}
	public override void Enter(object arg1, object arg2)
	{
		Next ();
	}
	public override void Next ()
	{
	}
	public override void Update(float dt)
	{
		base.Update (dt);
	}
}
