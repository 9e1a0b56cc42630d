/*
 * Drives a character equipment panel. Each time the panel is enabled, it shows name, level, guild,
 * job icon and power from CQGameVariable, then shows a cached character model for the job. It also
 * creates the equipment slot objects once and initialises them by index, then picks body and
 * weapon variants from the Armet and Dress equipment. basicsInfo must run before setItemData
 * because the variant switching reads the model and arrays that setitSingMaoModel fills. Remove
 * and wear requests go to the server through GameAuxiliary.sendDataWait, and their callbacks
 * return the success flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using WW;
using System;


public class equipGameCon : MonoBehaviour ,IBeginDragHandler,IDragHandler, IEndDragHandler{

	//拖拽的容器
	public bool isXuanZhe;//是否选中
	float y =0;
	float yy;
	public int speen = 500; //设置移动的速度
	/// <summary>
	/// The model currently shown; setitSingMaoModel sets it, and UpdateBoby reads its children.
	/// </summary>
	GameObject itSingMaoModel;//模型
	public GameObject modelGame;
	/// <summary>
	/// Keyed by job number 1 to 6. Each model is loaded on first need and reused afterwards, and
	/// all of them are deactivated before one is shown.
	/// </summary>
	public Dictionary<int, GameObject> myModel = new Dictionary<int, GameObject>();

	//人物基础信息
	public Image jobIcon;//职业图标
	public Text nameText;//名字
	public Text levelNumText;//等级
	public Text guildName;//公会名字

	public List<GameObject> euuipItemPosList;//装备栏1----------------------
	public List<GameObject> equipGameList;//装备栏道具

	public GameObject fightingCapacity;
	/// <summary>
	/// The job from the last basicsInfo call; setItemData passes it to setAllEuqip.
	/// </summary>
	int jobsCount;

	void OnEnable(){
		// The order matters: basicsInfo loads the model, and setItemData ends by switching that
		// model's variants.
		basicsInfo (CQGameVariable._cqRoleBase.job, CQGameVariable._cqRoleBase.roleName, CQGameVariable._cqRoleBase.Level, CQGameVariable._cqRoleBase.power);
		setItem ();
		setItemData ();
	}
	//人物基础信息初始化
	public void basicsInfo(int jobs, string nameStr, int levelNum, int power){
		nameText.text = nameStr;
		// A level of 12 shows as "Lv.12".
		levelNumText.text = "Lv." + levelNum;
		jobsCount = jobs;
		jobIcon.sprite = UtilPic.setUGUISprite ("Texture/ui/pictureUI/smallTitle/"+CQGameSet.setJobImage (jobs));
		if (CQGameVariable.myCQGuildData != null) {
			guildName.text = CQGameVariable.myCQGuildData.Guild_name;
		} else {
			// With no guild data, the label is blanked so a previous guild name does not remain.
			guildName.text = "";
		}
		fightingCapacityCon power_con = fightingCapacity.GetComponent<fightingCapacityCon> ();
		if (power_con != null) {
			power_con.init (power);
		}

		setitSingMaoModel (jobs);
	}




	//设置模型
	public void setitSingMaoModel(int type){
		// Every cached model is hidden first, so only the model for the requested job ends up
		// visible.
		foreach (GameObject game in myModel.Values) {
			game.SetActive (false);
		}
		// Every job branch does the same: load the job's prefab once, place it under modelGame at
		// the same local position, rotation and scale, and hide children named "blood" or "blood
		// (2)" if present. A job outside 1 to 6 leaves itSingMaoModel as it was and every cached
		// model hidden.
		if (type == 1) {
			GameObject singBase = null;
			if (myModel.ContainsKey (1)) {
				singBase = myModel [1];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerZSM);
				myModel.Add (1, singBase);
			}
			itSingMaoModel = singBase;
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		} else if (type == 2) {
			GameObject singBase = null;
			if (myModel.ContainsKey (2)) {
				singBase = myModel [2];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerZSW);
				myModel.Add (2, singBase);
			}
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			itSingMaoModel = singBase;
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		} else if (type == 3) {
			GameObject singBase = null;
			if (myModel.ContainsKey (3)) {
				singBase = myModel [3];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerFSM);
				myModel.Add (3, singBase);
			}
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			itSingMaoModel = singBase;
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		} else if (type == 4) {
			GameObject singBase = null;
			if (myModel.ContainsKey (4)) {
				singBase = myModel [4];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerFSW);
				myModel.Add (4, singBase);
			}
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			itSingMaoModel = singBase;
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		} else if (type == 5) {
			GameObject singBase = null;
			if (myModel.ContainsKey (5)) {
				singBase = myModel [5];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerDSM);
				myModel.Add (5, singBase);
			}
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			itSingMaoModel = singBase;
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		} else if (type == 6) {
			GameObject singBase = null;
			if (myModel.ContainsKey (6)) {
				singBase = myModel [6];
			} else {
				singBase = GameAuxiliary.getPlayerfab (CQStringConst.PlayerDSW);
				myModel.Add (6, singBase);
			}
			singBase .SetActive (true);
			RectTransform riParent_3 = modelGame.GetComponent<RectTransform> ();
			singBase.transform.SetParent (riParent_3);
			singBase.transform.localPosition = new Vector3 (0f, -156f, 0f);
			singBase.transform.localRotation = Quaternion.Euler(0f, 157f, 0f); 
			singBase.transform.localScale = new Vector3 (140f, 140f, 140f);
			itSingMaoModel = singBase;
			if (singBase.transform.Find ("blood (2)") != null) {
				singBase.transform.Find ("blood (2)").gameObject.SetActive (false);
			}
			if (singBase.transform.Find ("blood") != null) {
				singBase.transform.Find ("blood").gameObject.SetActive (false);
			}
		}
        
		// The model's first child is expected to hold the body variants as its own children. The
		// first variant supplies the default Animator and PlayBoby, and allplayBoby gets one slot
		// per variant, which is null where a child has no PlayBoby.
		anim = itSingMaoModel.transform.GetChild(0).GetChild(0).GetComponent<Animator>();
		playBoby = itSingMaoModel.transform.GetChild(0).GetChild(0).GetComponent<PlayBoby>();
		allplayBoby = new PlayBoby[itSingMaoModel.transform.GetChild(0).childCount];
		for (int i = 0; i < itSingMaoModel.transform.GetChild(0).childCount; i++)
		{
			allplayBoby[i] = itSingMaoModel.transform.GetChild(0).GetChild(i).GetComponent<PlayBoby>();
		}

        BriraTroHelper.instance.oldShader(itSingMaoModel.transform);
        Log.error("---------------allplayBoby.Length" + allplayBoby.Length);
    }

    //设置装备内容
    public void setItem(){
		if (equipGameList.Count == 0) {
			for (int a = 0; a < euuipItemPosList.Count; a++) {
				GameObject singBaseBasics = null;
				singBaseBasics = GameAuxiliary.getPrefab ("Global/ui/equipItem"); 
				singBaseBasics.name = (a + 1000).ToString ();
				singBaseBasics.SetActive (true);
				equipGameList.Add (singBaseBasics);
				RectTransform riParent_3 = euuipItemPosList [a].GetComponent<RectTransform> ();
				singBaseBasics.transform.SetParent (riParent_3);
				singBaseBasics.transform.localScale = new Vector3 (1f, 1f, 1f);

				//设置位置
				RectTransform wid = singBaseBasics.GetComponent<RectTransform> ();
				// Zero insets with zero size, then anchors of (0,0) to (1,1) with a zero anchored
				// position, make each slot stretch to fill its parent exactly.
				wid.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Left, 0f, 0f);
				wid.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Right, 0f, 0f);
				wid.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Top, 0f, 0f);
				wid.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Bottom, 0f, 0f);
				wid.anchorMin = new Vector2 (0f, 0f);
				wid.anchorMax = new Vector2 (1f, 1f);
				wid.anchoredPosition3D = new Vector3 (0f, 0f, 0f);
				wid.localScale = new Vector3 (1, 1, 1);
				wid.pivot = new Vector2 (0.5f, 0.5f);

				equipItemCon drag_items = equipGameList [a].GetComponent<equipItemCon> ();
				if (drag_items != null) {
					drag_items.setEquiptBool (false);
				}
			}
		}

	}
	//初始化装备内容
	public void setItemData(){
		// Each slot is initialised by its index. The first characterCon found by FindObjectOfType
		// is told to close its details, and the body and weapon variants are reapplied for
		// jobsCount.
		for (int a = 0; a < equipGameList.Count; a++) {
			equipItemCon drag_items = equipGameList [a].GetComponent<equipItemCon> ();
			if (drag_items != null) {
				drag_items.init (a);
			}
		}
		characterCon characterCon_ = UnityEngine.Object.FindObjectOfType<characterCon>();
		if (characterCon_ != null) {
			characterCon_.isOpenEquipDetails (false);
		}
		setAllEuqip (jobsCount);
	}

	public void OnBeginDrag(PointerEventData eventData){
		// Only a drag that starts on an object named "equipBackDrag" sets isXuanZhe; OnEndDrag
		// clears it for any drag.
		if (eventData.pointerCurrentRaycast.gameObject.name == "equipBackDrag") {
			isXuanZhe = true;
		}
	}

	public void OnDrag(PointerEventData eventData){
	}

	void IEndDragHandler.OnEndDrag(PointerEventData eventData){
		isXuanZhe = false;
	}
	[HideInInspector]
	public Animator anim;
	[HideInInspector]
	public PlayBoby playBoby;
	//装备身体数组
	[HideInInspector]
	public PlayBoby[] allplayBoby;
	[HideInInspector]
	public int CurrentBoBy;

	[HideInInspector]
	public int CurrentWuQi = 1;

	/// <summary>
	/// kuaid comes from the Armet cell and bodyId from the Dress cell; each stays 0 if the cell is
	/// empty. With no Armet item, odd jobs 1, 3 and 5 get 1133, even jobs 2, 4 and 6 get 1134, and
	/// any other job keeps 0. kuaid is then passed as the body argument and bodyId as the weapon
	/// argument.
	/// </summary>
	public void setAllEuqip(int job) {

		int kuaid = 0;
		int bodyId = 0;
        if (UtilJsonData.getCqEquips(eEquipCell.Armet) != null)
        {
            kuaid = UtilJsonData.getCqEquips(eEquipCell.Armet).InfoData.Id;
        }

        if (UtilJsonData.getCqEquips(eEquipCell.Dress) != null)
        {
            bodyId = UtilJsonData.getCqEquips(eEquipCell.Dress).InfoData.Id;
        }

		if (kuaid == 0) {
			switch (job) {
			case 1:
			case 3:
			case 5:
				kuaid = 1133;
				break;
			case 2:
			case 4:
			case 6:
				kuaid = 1134;
				break;
			default:
				break;
			}
		}
		ChangeEquip (kuaid, bodyId);
	}

	public void ChangeEquip(int boby,int wuqi)
	{
		// Body must come first: UpdateWuQi calls the playBoby that UpdateBoby just chose, so the
		// weapon lands on the new body.
		UpdateBoby(GetIndex(boby));
		UpdateWuQi(GetIndex(wuqi));
	}

	/// <summary>
	/// An id with no cq_info_reloading row, including 0 for an empty cell, gives index 0, which
	/// selects the first variant.
	/// </summary>
	public int GetIndex(int id)
	{
		//通过ID获取
		if (GameData.getInstance.getTableByID<cq_info_reloading>(WW.TABLE_NAME.cq_info_reloading, id)!=null)
		{
			return GameData.getInstance.getTableByID<cq_info_reloading>(WW.TABLE_NAME.cq_info_reloading, id).Index;
		}

		return 0;
	}

	/// <summary>
	/// For example, with 3 variants, newGo 2 switches anim and playBoby to child 2, shows only that
	/// child and disables its Animator. If newGo is 3 or more, every variant is hidden, anim and
	/// playBoby stay as they were, and CurrentBoBy is still set.
	/// </summary>
	public void UpdateBoby(int newGo, int oldGo = 0)
	{
		// newGo is used as a child index here only when it is below the number of body variants,
		// as in the later loop over allplayBoby.
		if (newGo < allplayBoby.Length)
		{
			anim = itSingMaoModel.transform.GetChild(0).GetChild(newGo).GetComponent<Animator>();
			playBoby = itSingMaoModel.transform.GetChild(0).GetChild(newGo).GetComponent<PlayBoby>();
		}

		for (int i = 0; i < allplayBoby.Length; i++)
		{
			allplayBoby[i].gameObject.SetActive(false);
		}
		if (newGo < allplayBoby.Length)
		{
			allplayBoby[newGo].gameObject.SetActive(true);
			allplayBoby[newGo].gameObject.GetComponent<Animator>().enabled = false;
		}
		CurrentBoBy = newGo;
	}

	/// <summary>
	/// The index goes to the current playBoby; oldGo is not read here.
	/// </summary>
	public void UpdateWuQi(int newGo, int oldGo = 0)
	{
		playBoby.UpdateWuqi(newGo);
		CurrentWuQi = newGo;
	}

	//重新请求数据
	private void sendGetAllEquip() {
		JsonCommand itJson = new JsonCommand("role.getAllEquip");
		Log.log ("1111111111111111");
		GameAuxiliary.sendDataWait (itJson, getAllItemhi);
	}



	/// <summary>
	/// setItem does not rebuild the slots here because equipGameList is already filled; setItemData
	/// reinitialises them and the variants. The success flag is returned to sendDataWait.
	/// </summary>
	public bool getAllItemhi(ReceiveData data){
		if (data.isSuccess ()) {
			Log.log ("发送获取装备命令");
				setItem ();
				setItemData ();
		}
		return data.isSuccess ();
	}

	#region 发送卸下装备指令
	/// <summary>
	/// placeId is stored in CQGameVariable.replaceId before the request is sent; the callback only
	/// logs and returns the success flag.
	/// </summary>
	public void demountButton(int placeId){

		JsonCommand itJson = new JsonCommand ("role.offEquip");
		itJson.appendParam ("position", placeId);
		Log.log ("发送卸下装备物品命令" + placeId);
		CQGameVariable.replaceId = placeId;
		GameAuxiliary.sendDataWait (itJson, getEquip);
	}

	public bool getEquip(ReceiveData data){
		if (data.isSuccess ()) {
			Log.log ("卸下装备命令");
		}
		return data.isSuccess ();
	}

	#endregion

	#region 发送穿戴装备指令
	/// <summary>
	/// A wear request is sent only when the item is not null, its StdMode counts as equipment, and
	/// a place row exists for posId whose StdMode1 matches the item's StdMode. If removeStd returns
	/// an item with the same StdMode, the new item's EquipScore must be at least that item's score,
	/// otherwise a tip is shown. For example, 120 against 120 is sent, and 100 against 120 shows
	/// the tip.
	/// </summary>
	public void chuangdaiInit(CQPackData myItemId, int posId){
		Log.log ("穿戴按钮功能" + posId);
		if (myItemId != null) {
			cq_info_stditems itStdItems = GameData.getInstance.getTableByID<cq_info_stditems> (WW.TABLE_NAME.cq_info_stditems, myItemId.DataID);
			if (CQGameSet.isEquip (itStdItems.StdMode)) {
				cq_info_stditemplace stdPlace = GameData.getInstance.getTableByID<cq_info_stditemplace> (WW.TABLE_NAME.cq_info_stditemplace, posId);
				if (stdPlace != null && itStdItems.StdMode == stdPlace.StdMode1) {//如果该装备位跟目标推送装备一致
					Log.log ("该位置是否可以穿戴");

					if(UtilJsonData.removeStd(itStdItems.StdMode) != null && UtilJsonData.removeStd(itStdItems.StdMode).StdMode == itStdItems.StdMode){
						if (itStdItems.EquipScore >= UtilJsonData.removeStd(itStdItems.StdMode).EquipScore) {
							sendAddEquip(myItemId.Id, posId);
						}else{
							Log.log ("该装备评分太低");
							UGUIUtilTips.showTips ("该装备评分太低！", true);
						}
					}else{
						sendAddEquip (myItemId.Id, posId);
					}
				}
			}
		}

	}

	/// <summary>
	/// The parameter dataId carries posId from chuangdaiInit and is sent as "place". The item's own
	/// id is sent as "itemId" and also stored in CQGameVariable.dressId.
	/// </summary>
	private void sendAddEquip(int id, int dataId) {
		cq_info_stditems itStdItems = GameData.getInstance.getTableByID<cq_info_stditems> (WW.TABLE_NAME.cq_info_stditems, dataId);
		JsonCommand itJson = new JsonCommand ("role.addEquip");
		itJson.appendParam ("place", dataId);
		itJson.appendParam ("itemId", id);
		CQGameVariable.dressId=id;
		GameAuxiliary.sendDataWait (itJson, addEquipBreak);
	}

	/// <summary>
	/// Only returns the success flag; nothing here refreshes the slots or the model.
	/// </summary>
	public bool addEquipBreak(ReceiveData data){
		if (data.isSuccess ()) {
            return true;
		}
		return false;
	}



	#endregion




}


/// <summary>
/// 拖拽底下的容器
/// </summary>
public class equipItemDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler{
	/// <summary>
	/// Set only by init; the drag handlers below leave it untouched.
	/// </summary>
	private CQPackData myPackData = null;	//自己的数据

	public GameObject dragData;

	public void init(CQPackData itPackData) {
		myPackData = itPackData;
	}

	public void OnBeginDrag(PointerEventData eventData){
		
	}

	public void OnDrag(PointerEventData eventData){
	}

	public void OnEndDrag(PointerEventData eventData){
	}

}//class end
