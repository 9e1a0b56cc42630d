/*
 * Manages a character's weapon models. Awake fills the first eleven of twenty slots from weapon
 * prefabs under wuqiParent, UpdateWuqi shows one of them, and AttackE forwards to the owning role
 * found two parents up.
 */
using UnityEngine;
public class PlayBoby : MonoBehaviour {
	[SerializeField]
	private GameObject[] wuqi = new GameObject[20];
	
	public GameObject wuqiParent;
	public void Awake()
	{
		// Loading runs only when slot 0 is empty, and slots 9 and 10 load the same prefab name.
		if (wuqi[0] == null)
		{
		//关于武器资源对象池
			wuqi[0] = GameAuxiliary.getPrefabWuQi("caijue", wuqiParent);
			wuqi[1] = GameAuxiliary.getPrefabWuQi("kaitianjian", wuqiParent);
			wuqi[2] = GameAuxiliary.getPrefabWuQi("nuzhan", wuqiParent);
			wuqi[3] = GameAuxiliary.getPrefabWuQi("huolongshenjian", wuqiParent);
			wuqi[4] = GameAuxiliary.getPrefabWuQi("lianyu", wuqiParent);
			wuqi[5] = GameAuxiliary.getPrefabWuQi("yinshe", wuqiParent);
			wuqi[6] = GameAuxiliary.getPrefabWuQi("zhentian", wuqiParent);
			wuqi[7] = GameAuxiliary.getPrefabWuQi("mujian", wuqiParent);
			wuqi[8] = GameAuxiliary.getPrefabWuQi("tulongdao", wuqiParent);
			wuqi[9] = GameAuxiliary.getPrefabWuQi("bazhezhiren", wuqiParent);
			wuqi[10] = GameAuxiliary.getPrefabWuQi("bazhezhiren", wuqiParent);
		}
	}

	CQ_Base_Role role;
	public void Update()
	{
		if (CQGameVariable._cqplayer != null&&role==null)
		{
			// The role is looked up once a player exists and is then cached.
			role = transform.parent.parent.GetComponent<CQ_Base_Role>();
		}
	}
	//计算攻击力
	public void AttackE()
	{
		if (role != null)
		{
			role.AttackE();
		}
	}
	/// <summary>
	/// 设置武器外观
	/// </summary>
	/// <param name="newGo"></param>
	public void UpdateWuqi(int newGo)
	{
		for (int a = 0; a < wuqi.Length; a++)
		{
			if (wuqi[a] != null)
			{
				wuqi[a].SetActive(false);
			}
		}
		// All slots are hidden first, so an index out of range such as -1, or an empty slot,
		// leaves no weapon shown.
		if (newGo >= 0 && newGo < wuqi.Length)
		{
			if (wuqi[newGo] != null)
			{
				wuqi[newGo].SetActive(true);
			}
		}

	}




}
