/*
 * Idle state that reports the idle key and moves straight on through Next when entered.
 */
using UnityEngine;

public class CharIdleState : BaseState
{

	public CharIdleState(FSMContext context): base(context){ }

	public override string obtainType ()
	{
		return CharStateEnum.IDLE;
	}

	public override void Enter(object arg1, object arg2)
	{
		Next ();
	}
}
