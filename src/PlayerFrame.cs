/*
 * When the attack frame event fires, applies skill1 to hitId once if isDaZhong is set, then clears
 * the flag.
 */
using UnityEngine;

public class PlayerFrame : MonoBehaviour {
	[HideInInspector]
	public bool isDaZhong;
	[HideInInspector]
	public int hitId;
	[HideInInspector]
	public RoleController _role;
	public virtual void AttackPuFrameEvent()
	{
		if (isDaZhong)
		{
			_role.roleAcHit(_role.skill1, hitId);
			isDaZhong = false;
		}
		isDaZhong = false;
	}
}
