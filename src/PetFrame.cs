/*
 * Holds a hit flag, a hit id and an owner for an animation frame event whose base handler is
 * empty.
 */
using UnityEngine;

public class PetFrame : MonoBehaviour {
	[HideInInspector]
	public bool isDaZhong;
	[HideInInspector]
	public int hitId;
	[HideInInspector]
	public CharBase _role;
	public virtual void AttackPuFrameEvent()
	{

	}
}
