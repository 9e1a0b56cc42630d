/*
 * Keeps the camera at a fixed world-space offset from the player object and turns it to face that
 * object. OnAwake snaps it into place once, and OnLateUpdate repeats the same placement on every
 * call.
 */
using Assets.Script.LogicManager;
using Assets.Script.Model;
using DG.Tweening;
using UnityEngine;
using WW;

/// <summary>    
/// 摄像机跟随
/// </summary>  
public class CameraController:MonoSingleton<CameraController>
{
	private Transform target;//跟随目标
	private const float speed = 18;//跟随速度
	private Vector3 targetPos;//需要移动位置
	private Vector3 dis;
	private float y = 0;
	private float time;
	public  void OnAwake()
	{
		target = CQGameVariable._cqplayer.transform;
		dis = transform.position - target.position;
		// Fixed offset of 15 units up and 18.7 units toward negative z, so the view angle never
		// changes with the target's facing.
		dis = new Vector3 (0f, 15, -18.7f);
		targetPos = target.position + dis;
		transform.position = targetPos;

		Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);

		transform.rotation = rotation;
	}
	public  void OnLateUpdate()
	{
		Log.log (time);
        targetPos = target.position + dis;
		transform.position = targetPos;

		Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);

		transform.rotation = rotation;
	}
	private void OnMouseDown(){
		Debug.Log (45465);
	}
}
