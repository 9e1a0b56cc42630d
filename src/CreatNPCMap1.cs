/*
 * Spawns the NPCs of the current map and routes clicks to them. Start walks the cq_info_npc rows
 * whose MapId matches the role's mapId. For each, it places the model at the row's position and
 * angle, initializes it with this manager, parents it under the shared pool, records it in
 * CQGameVariable.npcDic and adds an NPC entry to the minimap list. Update calls CommandNPC on an
 * NPC-tagged collider hit by a left click that is not over UI.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;
/*
 * 生成NPC的管理器
 * */

public class CreatNPCMap1 : MonoBehaviour {

	cq_info_npc _cqInfoMap;
	Dictionary<int, IReadSql> allData;
	public GameObject mapNpcPanel;
	BloodBar itBloodBar;
	// Use this for initialization
	void Start () {
		Log.log(itBloodBar);
		allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_npc);
		foreach (cq_info_npc it in allData.Values) {
			if (it.MapId == CQGameVariable._cqRoleBase.mapId) {
				GameObject go = GameAuxiliary.getNPCfab (it.Model);
				go.transform.position = it.Poison;
				go.transform.eulerAngles = it.Angle;
				go.GetComponent<NPCBase>().Init (it, this);
				go.transform.SetParent(CQGameVariable.Pool.transform);
				// For a repeated Id, the first spawned object stays in the dictionary; later ones
				// are still spawned but not recorded.
				if (!CQGameVariable.npcDic.ContainsKey (it.Id)) {
					CQGameVariable.npcDic.Add (it.Id, go);
				}
				maxMapButData temp = new maxMapButData(it.Poison,it.Name,1);
				if (!MiniMap.instance.listBut.Contains(temp)) {
					MiniMap.instance.listBut.Add(temp);
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo;
		// The && chain short-circuits, so the raycast and pointer test only run on frames where
		// the left button went down.
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hitInfo) && !BriraTroHelper.instance.IsPointerOverGameObject((Vector2)Input.mousePosition)) {
			if (hitInfo.collider.gameObject.CompareTag (CQStringConst.NPC)) {
				hitInfo.collider.gameObject.GetComponent<NPCBase>().CommandNPC();
			}
		}
	}
}
