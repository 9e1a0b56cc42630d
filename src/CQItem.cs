/*
 * Turns a scene object into an item pickup described by a CQItemData. The child Text shows the
 * item name in its colour, and the object is tagged as an item on layer 12. A NavMeshAgent and a
 * trigger BoxCollider are reused if present, otherwise added. The agent is switched on at once and
 * switched off again by a DTime callback after twice the current frame's deltaTime. The item's
 * quality, read from the cq_info_stditems table by ItemInfoId, then picks which quality marker
 * under the "ItemName" child is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class CQItem : MonoBehaviour {
	private Collider _collider;
	private UnityEngine.AI.NavMeshAgent _nav;
	public Text name_text;
	public CQItemData _cqItemData;
	public GameObject chengshe;

	public void Init(CQItemData cqItemData){
        this.name_text = this.gameObject.GetComponentInChildren<Text>();
		this.name_text.text = cqItemData.ItemName;
		this.name_text.color = cqItemData.ItemNameColor;
        this.name_text.transform.parent.localEulerAngles =  new Vector3(60f, 0, 0);
        this.gameObject.tag = CQStringConst.Item;
		this.gameObject.layer = 12;

		this._nav = this.GetComponent<UnityEngine.AI.NavMeshAgent>();
		// Only a BoxCollider is looked up, so a collider of another type on the object is not
		// reused and a BoxCollider is added beside it.
		this._collider = this.GetComponent<BoxCollider>(); 

		if(this._nav == null){
			this._nav = this.gameObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
		}
		this._nav.enabled = true;

		if (this._collider == null){
			this._collider = this.gameObject.AddComponent<BoxCollider>(); 
		}
		this._collider.isTrigger = true;
		_cqItemData = cqItemData;
		// The null check skips the disable if the agent was destroyed before the callback runs,
		// since Unity treats destroyed components as equal to null.
		DTime.ExecuteAfterSeconds(Time.deltaTime*2, delegate() { 
			if(this._nav!=null){
				this._nav.enabled = false;
			}
		});

		int temp = WW.GameData.getInstance.getTableByID<WW.cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, cqItemData.ItemInfoId).Quality;

		setEquipGuan (temp);
	}
	/// <summary>
	/// Quality 1 hides all five markers, and qualities 2 to 6 show exactly the child at index
	/// quality minus 1; for example, quality 4 shows child 3. Any other value leaves the markers as
	/// they were.
	/// </summary>
	void setEquipGuan (int equip) {
		if (equip == 1) {
			setTypeGuan (false, false, false, false,false);
		} else if (equip == 2) {
			setTypeGuan (true, false, false, false,false);
		} else if (equip == 3) {
			setTypeGuan (false, true, false, false,false);
		} else if (equip == 4) {
			setTypeGuan (false, false, true, false,false);
		} else if (equip == 5) {
			setTypeGuan (false, false, false, true,false);
		}else if (equip == 6) {
			setTypeGuan (false, false, false, false,true);
		}
	}


	/// <summary>
	/// Each flag drives one of children 1 to 5 of the "ItemName" transform, in order; child 0 is
	/// never touched.
	/// </summary>
	public void setTypeGuan (bool isShow, bool isShow_2, bool isShow_3, bool isShow_4,bool isShow_5) {

		if (this.gameObject.transform.Find ("ItemName").GetChild (1) != null) {
			this.gameObject.transform.Find ("ItemName").GetChild (1).gameObject.SetActive (isShow);
		}
		if (this.gameObject.transform.Find ("ItemName").GetChild (2) != null) {
			this.gameObject.transform.Find ("ItemName").GetChild (2).gameObject.SetActive (isShow_2);
		}
		if (this.gameObject.transform.Find ("ItemName").GetChild (3) != null) {
			this.gameObject.transform.Find ("ItemName").GetChild (3).gameObject.SetActive (isShow_3);
		}
		if (this.gameObject.transform.Find ("ItemName").GetChild (4) != null) {
			this.gameObject.transform.Find ("ItemName").GetChild (4).gameObject.SetActive (isShow_4);
		}
		if (this.gameObject.transform.Find ("ItemName").GetChild (5) != null) {
			this.gameObject.transform.Find ("ItemName").GetChild (5).gameObject.SetActive (isShow_5);
		}
	}
}
