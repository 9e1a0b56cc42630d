/*
 * Pet state with only a constructor, so all its behaviour comes from BaseState.
 */
using UnityEngine;
public class petState : BaseState
{
	public petState( FSMContext context) : base(context)
	{
	}
}
