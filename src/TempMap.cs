/*
 * Map selection panel. Start loads all cq_info_map rows, wires the close button to hide the panel
 * and fills parent with one tempMapSi button per map.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;
using UnityEngine.UI;
public class TempMap : MonoBehaviour {
	Dictionary<int,IReadSql> all;
	public Button close;
	public GameObject parent;
	GameObject go;
	// Use this for initialization
	public void Start () {
		all = GameData.getInstance.getTableAllData<cq_info_map> (TABLE_NAME.cq_info_map);
		close.onClick.AddListener (Close);
		Init ();
	}
	//关闭
	public void Close(){
		gameObject.SetActive (false);
	}
	public void Init(){
		// go ends up holding the last button created, so once the list is filled, later Init calls
		// add nothing; with an empty table, go stays null.
		if (go == null) {//添加之前先查询是否已经有了
			foreach (cq_info_map map in all.Values) {
				go = GameAuxiliary.getPrefabUI ("tempMapSi");
				go.transform.SetParent (parent.transform);
				go.GetComponent<SingleMaptemp> ().Init (map);
				go.transform.localScale = Vector3.one;
			}
		}
	}

}
