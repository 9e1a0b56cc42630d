/*
 * Spawns a teleport-point marker for each teleport row whose LocationMap is 1 and whose TargetMap
 * matches the player's current map. Awake runs first and loads the teleport table, finds or
 * obtains the "ZhuUi" and "Pool" objects, and sets flat white lighting with no fog. OnAwake must
 * come after Awake: it re-finds "ZhuUi", turns its fourth child back on, and calls Tet. If Tet
 * runs before the table is loaded, alldata is still the empty dictionary and nothing is spawned.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;

public class CreatUI : MonoSingleton<CreatUI>
{
	private Dictionary<int, IReadSql> alldata = new Dictionary<int, IReadSql>();

	private GameObject zhuUI;

	private GameObject pool;

	public void Tet()
	{
		foreach (cq_info_teleportation value in alldata.Values)
		{
			// Only rows with LocationMap 1 that lead to the player's current map get a marker.
			if (value.LocationMap != 1 || CQGameVariable._cqRoleBase.mapId != value.TargetMap)
			{
				continue;
			}
			GameObject original = GameAuxiliary.getTeXiaofab("chuansongdian");
			GameObject gameObject = Object.Instantiate(original);
			GuoTuDian guoTuDian = gameObject.GetComponent<GuoTuDian>();
			// The effect prefab may already carry GuoTuDian, so it is only added when missing.
			if (guoTuDian == null)
			{
				guoTuDian = gameObject.AddComponent<GuoTuDian>();
			}
			guoTuDian.guotuId = value.Id;
			gameObject.transform.SetParent(CQGameVariable.Pool.transform);
			gameObject.transform.position = value.LocationCoordinate;
		}
	}

	public void Awake()
	{
		zhuUI = GameObject.Find("ZhuUi");
		pool = CQGameVariable.Pool;
		alldata = GameData.getInstance.getTableAllData<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation);
		WW.Log.error(alldata.Count);
		if (zhuUI == null)
		{
			zhuUI = GameAuxiliary.getPrefab("ZhuUI/ZhuUi");
			zhuUI.transform.position = Vector3.zero;
			zhuUI.name = "ZhuUi";
			// The fourth child stays hidden until OnAwake turns it back on.
			zhuUI.transform.GetChild(3).gameObject.SetActive(value: false);
		}
		if (pool == null)
		{
			zhuUI = GameAuxiliary.getPrefab("ZhuUI/Pool");
			zhuUI.transform.position = Vector3.zero;
			zhuUI.name = "Pool";
		}
		// Pure white ambient and shadow colour with fog off give the scene flat, unshaded
		// lighting.
		RenderSettings.ambientLight = new Color(1f, 1f, 1f, 1f);
		RenderSettings.subtractiveShadowColor = new Color(1f, 1f, 1f, 1f);
		RenderSettings.fog = false;
	}

	public void OnAwake()
	{
		zhuUI = GameObject.Find("ZhuUi");
		zhuUI.transform.GetChild(3).gameObject.SetActive(value: true);
		Tet();
	}
}
