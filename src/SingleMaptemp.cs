/*
 * Map list button: Init shows the map name on the first child Text and keeps the map's first
 * teleport Id, which a click passes to teleporMap with 0.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
public class SingleMaptemp : MonoBehaviour {
	int teleMapId;
	// Use this for initialization
	public void Init(cq_info_map _map){
		transform.GetChild (0).GetComponent<Text> ().text = _map.Name;
		teleMapId = _map.TeleportationId [0];
	}
	public void Start () {
		GetComponent<Button> ().onClick.AddListener (OnClick);
	}
	public void OnClick(){
		BriraTroHelper.instance.teleporMap (teleMapId, 0);
	}
}
