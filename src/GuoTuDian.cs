/*
 * A role subtype that carries the Id of the map it leads to and its own Id, both hidden from the
 * Inspector.
 */
using UnityEngine;

public class GuoTuDian : CQ_Base_Role {
	[HideInInspector]
	public int nextMapId;//门的下一个地图Id
	[HideInInspector]
	public int guotuId;//过图点的Id
}
