/*
 * Moves a role with a NavMeshAgent and records what the player clicks. A mouse click raycasts and
 * sets the RoleController's _clickObj, miniMapNav starts a time-limited walk to a point, and
 * zidongMove with targetObj starts a chase. Arrival is measured against the controller's
 * disDaoDaZidong, and when a chase arrives it invokes playSkillAc, which FS_Rolecontroller sets to
 * PlaySkill4 or PlaySkill9. While isMove is set the walk is re-targeted every frame, and clearing
 * isMove or calling StopNav ends it.
 */
using System;
using UnityEngine;
using WW;
public class OnclikMove : MonoBehaviour
{
	[HideInInspector]
	public float speed = 6.0f;
	[HideInInspector]
	public float turn = 10.0f;
	[HideInInspector]
	public Vector3 dir = Vector3.zero;
	[HideInInspector]
	public RaycastHit hit;
	[HideInInspector]
	public Ray ray;
	[HideInInspector]
	public Vector3 targetPoint;
	[HideInInspector]
	public Quaternion targetRotation;
	[HideInInspector]
	public bool isMove;
	[HideInInspector]
	public bool isOpenMove;
	[HideInInspector]
	public bool zidongMove = false;
	/// <summary>
	/// isdaoDaZidongMove stays true while the role chases targetObj after a zidongMove request
	/// found it out of range.
	/// </summary>
	[HideInInspector]
	public bool isdaoDaZidongMove = false;
	[HideInInspector]
	public RoleController _rolecontroller;
	[HideInInspector]
	public UnityEngine.AI.NavMeshAgent _nav;//寻路
	[HideInInspector]
	public GameObject targetObj;
	public delegate void PlaySkillAc();
	public Action playSkillAc;

	[HideInInspector]
	public float zouLuDisMin = 0.9f;

	private GameObject temp;
	/// <summary>
	/// Reuses or adds a NavMeshAgent. The very large angular speed and acceleration make turns and
	/// speed changes almost instant, and avoidancePriority 99 is the least important level in
	/// avoidance. The agent stays disabled until OnEnable.
	/// </summary>
	public virtual void Awake()
	{
		_nav = GetComponent<UnityEngine.AI.NavMeshAgent>();
		if (_nav == null)
		{
			_nav = this.gameObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
		}
		_nav.angularSpeed = 36000;
		_nav.acceleration = 80000;
		_nav.radius = 0.2f;
		_nav.height = 2;
		_nav.avoidancePriority = 99;
		_nav.enabled = false;
		_rolecontroller = transform.GetComponent<RoleController>();
		isOpenMove = true;
	}
	public virtual void Start()
	{
		_nav.speed = speed;
	}
	private bool onclick = false;
	private float time;
	public virtual void OnEnable()
	{
		_nav.enabled = true;
	}
	public virtual void po(Vector2 pos)
	{
		Log.error(pos);
	}

	public virtual void miniMapNav(Vector3 tar)
	{
		// A call is accepted only if more than item.telep milliseconds (divided by 1000 to get
		// seconds) have passed since the last accepted call; for example, 2000 allows one request
		// every 2 seconds. onclick marks the walk for the teleport check in Update.
		if (Time.realtimeSinceStartup - time > UtilEnum.getSystemValueFloat("item.telep") / 1000)
		{
			time = Time.realtimeSinceStartup;
			targetPoint = tar;
			isMove = true;
			targetPoint.y = transform.position.y;
			dir = (targetPoint - transform.position).normalized;
			targetRotation = Quaternion.LookRotation(dir);
			_rolecontroller.openAutoAttack = false;
			onclick = true;
		}
		else
		{
			Log.error("时间");
		}
	}

	public virtual void Update()
	{
		if (_rolecontroller == null)
		{
			_rolecontroller = transform.GetComponent<RoleController>();
		}
		if (isOpenMove)
		{
			//当按下鼠标时
			if (Input.GetMouseButtonDown(0))
			{
				// A click only selects. Map hits clear _clickObj, Monster tags or layer 8 set it,
				// and hits over UI return, which skips the rest of this frame's Update.
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				//进行射线检测
				if (Physics.Raycast(ray, out hit))
				{
					if (BriraTroHelper.instance.IsPointerOverGameObject(Input.mousePosition))
					{
						return;
					}
					if (hit.collider.tag == CQStringConst.Map)
					{
						_rolecontroller._clickObj = null;
					}
					else if (hit.collider.tag == CQStringConst.Monster || (hit.collider.gameObject.layer == 8 && hit.collider.gameObject))
					{
						_rolecontroller._clickObj = hit.collider.gameObject;
					}
				}
			}
			else if(zidongMove)//自动寻路
			{
				// zidongMove is a one-shot request that is cleared at once. The role then either
				// fires playSkillAc now, if already within disDaoDaZidong on the XZ plane, or
				// switches to chasing through isdaoDaZidongMove.
				if (targetObj!=null&&zidongMove)
				{
					zidongMove = false;
					targetPoint = targetObj.transform.position;
					targetPoint.y = transform.position.y;
					dir = (targetPoint - transform.position).normalized;
					targetRotation = Quaternion.LookRotation(dir);
					if (Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(targetPoint.x, targetPoint.z)) < _rolecontroller.disDaoDaZidong)
					{
						isdaoDaZidongMove = false;
						isMove = false;
						_nav.isStopped = true;
						_nav.SetDestination(transform.position);
						if (_rolecontroller.GetFindTarget() != null && playSkillAc!=null)
						{
							playSkillAc();
						}
					}
					else
					{
						isdaoDaZidongMove = true;
					}
				}
			}
		
			if (isMove)
			{

				// The destination is reset every frame, and the arrival and teleport checks run
				// one deltaTime later through DTime.
				_nav.SetDestination(targetPoint);
				_nav.isStopped = false;
				DTime.ExecuteAfterSeconds(Time.deltaTime, () =>
				{
				if (_nav != null)
				{

					if (_nav.remainingDistance < _rolecontroller.disDaoDaZidong)
					{
						Log.error("结束点击走路");

						UGUIUtilTips.showTips("结束点击走路");
						isMove = false;
						_nav.SetDestination(transform.position);
						_nav.isStopped = true;
						_rolecontroller.PlayIdle();
						if (temp != null)
						{
							temp.SetActive(false);
						}
					}

					// Teleport applies only to miniMapNav walks (onclick) while
					// CQGameVariable.chuansong is set. The agent is disabled while the role is
					// placed directly on targetPoint, the move is reported with sendTelepor, and
					// then the agent is re-enabled.
					if (CQGameVariable.chuansong &&onclick&& _nav.remainingDistance > _rolecontroller.disDaoDaZidong)
					{	
						onclick = false;
						_nav.isStopped = true;
						this._nav.enabled = false;
						transform.position = targetPoint;
						_rolecontroller.sendTelepor(transform.position, transform.position);
						this._nav.enabled = true;
						
					}
				}
				});
				_rolecontroller.PlayWalk();

				// A direct XZ distance check in the same frame also ends the walk and clears
				// onclick.
				if (Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(targetPoint.x, targetPoint.z)) < _rolecontroller.disDaoDaZidong)
				{
				Log.error("结束点击走路");
				
					isMove = false;
				onclick = false;
				_nav.SetDestination(transform.position);
					_nav.isStopped = true;
					_rolecontroller.PlayIdle();
					if (temp != null)
					{
						temp.SetActive(false);
					}
				}
			}
			// The chase re-paths to the target's current position every frame, stops if the
			// target's CQ_Base_Role is dead, and fires playSkillAc once within disDaoDaZidong.
			if (isdaoDaZidongMove&&targetObj!=null)
			{
				if (targetObj.GetComponent<CQ_Base_Role>())
				{
					if (targetObj.GetComponent<CQ_Base_Role>().isdead)
					{
						isdaoDaZidongMove = false;
						isMove = false;
						_nav.isStopped = true;
						_nav.SetDestination(transform.position);
					}
					else
					{
						_nav.isStopped = false;
						_nav.SetDestination(targetObj.transform.position);
						_rolecontroller.PlayWalk();
					}
				}
				if (targetPoint !=transform.position&&Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(targetObj.transform.position.x, targetObj.transform.position.z)) < _rolecontroller.disDaoDaZidong)
				{
					isdaoDaZidongMove = false;
					isMove = false;
					_nav.isStopped = true;
					_nav.SetDestination(transform.position);
					if (_rolecontroller.GetFindTarget() != null && playSkillAc != null)
					{
						playSkillAc();
					}
				}
			}

		}


	}

	/// <summary>
	/// Ends any click walk and halts the agent in place; isdaoDaZidongMove is left unchanged.
	/// </summary>
	public virtual void StopNav()
	{
		isMove = false;
		_nav.SetDestination(transform.position);
		_nav.isStopped = true;
	}
}
