/*
 * Fills a four-page inventory grid, with twenty slots per page, from CQGameVariable.PropDatas and
 * skips any entry whose Id also appears in CQGameVariable.stallBoothDataList. setItemList rebuilds
 * packGoodsDic. pagingPack draws the page chosen by pagingNum and creates that page's slot objects
 * the first time the page is shown. The four toggles wired in Awake choose the page, and
 * setPiningGameIsShow turns on only the chosen page's toggle and parent. temporaryRemPackGoods and
 * temporaryAddPackGoods change counts only in packGoodsDic, and commadBraek rebuilds from the
 * global data, which drops those edits.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;
using UnityEngine.UI;

public class commonBackPackCon : MonoBehaviour {
	/// <summary>
	/// The order in which values are enumerated decides placement: the n-th value (0-based) goes to
	/// page n/20+1, slot n%20. For example, the 23rd value (n=22) lands on page 2, slot 2.
	/// </summary>
	public Dictionary<int, CQPackData> packGoodsDic = new Dictionary<int, CQPackData>();
	public List<GameObject> pagingParent;//分页父物体

	public List<Button> pagingButtonList;//分页按钮集合
	public List<Toggle> pagingToggleList;//分页toggle 集合

	public Button finishingButton;//整理背包按钮

	public List<GameObject> pagingItemList_1;// 第一页的道具
	public List<GameObject> pagingItemList_2;//第二页的道具
	public List<GameObject> pagingItemList_3;//第三页的道具
	public List<GameObject> pagingItemList_4;//第四页的道具

	public int pagingNum = 1;//当前为第几个背包页面

	public GameObject packDetailsParent;//道具详情面板
	public void Awake(){
		// The lists need at least four toggles. Each handler acts only when its toggle turns on,
		// so the toggles that setPiningGameIsShow switches off do not redraw anything.
		pagingToggleList [0].onValueChanged.AddListener (pagingButtonInit_1);
		pagingToggleList [1].onValueChanged.AddListener (pagingButtonInit_2);
		pagingToggleList [2].onValueChanged.AddListener (pagingButtonInit_3);
		pagingToggleList [3].onValueChanged.AddListener (pagingButtonInit_4);
		// The tidy button is optional; without it, only the toggles and OnEnable change what is
		// shown.
		if (finishingButton != null) {
			finishingButton.onClick.AddListener (settleBack);
		}
	}

	/// <summary>
	/// Each time the panel becomes active, the data is rebuilt and the panel goes back to page 1.
	/// </summary>
	void OnEnable(){
		initialize ();
	}
	public void initialize(){
		setItemList ();
		pagingNum = 1;
		pagingPack ();
	}

	/// <summary>
	/// This only returns to page 1 and redraws it; packGoodsDic is neither rebuilt nor reordered
	/// here.
	/// </summary>
	public void settleBack(){
		pagingNum = 1;
		pagingPack ();
	}

	/// <summary>
	/// Rebuilds from the global data but keeps the current pagingNum, so the visible page is
	/// refreshed in place.
	/// </summary>
	public void commadBraek(){
		setItemList ();
		pagingPack ();
	}

	public void setItemList(){//设置收到的物品数据
		Log.log ("处理背包道具数据");
		if (packGoodsDic != null) {
			// The dictionary is cleared first, so entries that have left the global data, or have
			// since been listed in stall booth data, disappear. If an Id repeats, the later value
			// replaces the earlier one instead of throwing.
			packGoodsDic.Clear ();
		}
		foreach (CQPackData item in CQGameVariable.PropDatas.Values) {
			if (!CQGameVariable.stallBoothDataList.ContainsKey (item.Id)) {
				if (packGoodsDic.ContainsKey (item.Id)) {
					packGoodsDic [item.Id] = item;
				} else {
					packGoodsDic.Add (item.Id, item);
				}
			}
		}
		// The detail panel is hidden because whatever it showed may belong to data that was just
		// replaced.
		setPackDetailsParentBool (false);

	}
	//参数  arg0 传入是否开关 status
	public void pagingButtonInit_1(bool arg0) {
		if (arg0 == true) {
			pagingNum= 1;
			pagingPack ();
		}
	}
	public void pagingButtonInit_2(bool arg0) {
		if (arg0 == true) {
			pagingNum = 2;
			pagingPack ();
		}
	}
	public void pagingButtonInit_3(bool arg0) {
		if (arg0 == true) {
			pagingNum = 3;
			pagingPack ();
		}
	}
	public void pagingButtonInit_4(bool arg0) {
		if (arg0 == true) {
			pagingNum = 4;
			pagingPack ();
		}
	}
	/// <summary>
	/// Each branch follows the same steps: show only its parent, build 20 slots under its
	/// pagingParent entry on first use, hide every slot, and then walk all of packGoodsDic. During
	/// the walk, index counts every entry and indexX fills a slot only for entries inside the page
	/// window. Entries past the 80th appear on no page.
	/// </summary>
	public void pagingPack(){
		if (pagingNum == 1) {
			// When the isOn setter changes a toggle from off to on, it fires that toggle's
			// listener. The listener re-enters pagingPack once for the same page, and then this
			// call carries on.
			setPiningGameIsShow (true, false, false, false);
			if (pagingItemList_1.Count == 0) {
				for (int a = 0; a < 20; a++) {
					GameObject singBaseBasics = null;
					singBaseBasics = GameAuxiliary.getPrefab ("Global/ui/deal/propDalitem"); 
					// Slots are named 1000 to 1019 on every page, so a name identifies a slot only
					// within its page.
					singBaseBasics.name = (a + 1000).ToString ();
					pagingItemList_1.Add (singBaseBasics);
					RectTransform riParent_3 = pagingParent [0].GetComponent<RectTransform> ();
					singBaseBasics.transform.SetParent (riParent_3);
					// SetParent keeps the world transform by default, so the local position and
					// scale are reset to line the slot up with the grid parent.
					singBaseBasics.gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					singBaseBasics.gameObject.transform.localScale = new Vector3 (1, 1, 1);

				}
			}
			// Every slot is hidden first, so slots beyond a shorter list do not keep showing older
			// data.
			for (int i = 0; i < pagingItemList_1.Count; i++) {//初始化隐藏
				propDalitemCon itemCon = pagingItemList_1 [i].GetComponent<propDalitemCon> ();
				if (itemCon != null) {
					itemCon.setDataView (false);
				}
			}
			int index = 0;
			int indexX = 0;
			foreach (CQPackData itData in packGoodsDic.Values) {//装内数据
				// With 12 items, index runs 0 to 11, slots 0 to 11 are filled, and slots 12 to 19
				// stay hidden.
				if (index >= 0 && index < 20) {
					propDalitemCon itemCon = pagingItemList_1 [indexX].GetComponent<propDalitemCon> ();
					if (itemCon != null) {

						itemCon.setDataView (true);
						itemCon.init (itData, propDetailsEnumType.propDetailsPack); 
					
					}
					indexX += 1;
				}
				index += 1;
			}
		} else if (pagingNum == 2) {

			setPiningGameIsShow (false, true, false, false);

			if (pagingItemList_2.Count == 0) {
				for (int a = 0; a < 20; a++) {
					GameObject singBaseBasics = null;
					singBaseBasics = GameAuxiliary.getPrefab ("Global/ui/deal/propDalitem"); 
					singBaseBasics.name = (a + 1000).ToString ();
					pagingItemList_2.Add (singBaseBasics);
					RectTransform riParent_3 = pagingParent [1].GetComponent<RectTransform> ();
					singBaseBasics.transform.SetParent (riParent_3);
					singBaseBasics.gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					singBaseBasics.gameObject.transform.localScale = new Vector3 (1, 1, 1);

				}
			}
			for (int i = 0; i < pagingItemList_2.Count; i++) {//初始化隐藏
				propDalitemCon itemCon = pagingItemList_2 [i].GetComponent<propDalitemCon> ();
				if (itemCon != null) {
					itemCon.setDataView (false);
				}
			}
			int index = 0;
			int indexX = 0;
			foreach (CQPackData itData in packGoodsDic.Values) {//装内数据
				// Worked example: with 25 items, index 20 to 24 fill slots 0 to 4 of page 2, and
				// the first 20 items are counted but skipped.
				if (index >= 20 && index < 40) {
					propDalitemCon itemCon = pagingItemList_2 [indexX].GetComponent<propDalitemCon> ();
					if (itemCon != null) {
						itemCon.setDataView (true);
						itemCon.init (itData, propDetailsEnumType.propDetailsPack); 
					}
					indexX += 1;
				}
				index += 1;
			}





		} else if (pagingNum == 3) {
			setPiningGameIsShow (false, false, true, false);
			if (pagingItemList_3.Count == 0) {
				for (int a = 0; a < 20; a++) {
					GameObject singBaseBasics = null;
					singBaseBasics = GameAuxiliary.getPrefab ("Global/ui/deal/propDalitem"); 
					singBaseBasics.name = (a + 1000).ToString ();
					pagingItemList_3.Add (singBaseBasics);
					RectTransform riParent_3 = pagingParent [2].GetComponent<RectTransform> ();
					singBaseBasics.transform.SetParent (riParent_3);
					singBaseBasics.gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					singBaseBasics.gameObject.transform.localScale = new Vector3 (1, 1, 1);

				}
			}
			for (int i = 0; i < pagingItemList_3.Count; i++) {//初始化隐藏
				propDalitemCon itemCon = pagingItemList_3 [i].GetComponent<propDalitemCon> ();
				if (itemCon != null) {
					itemCon.setDataView (false);
				}
			}
			int index = 0;
			int indexX = 0;
			foreach (CQPackData itData in packGoodsDic.Values) {//装内数据
				// With 45 items, index 40 to 44 fill slots 0 to 4 and slots 5 to 19 stay hidden.
				if (index >= 40 && index < 60) {
					propDalitemCon itemCon = pagingItemList_3 [indexX].GetComponent<propDalitemCon> ();
					if (itemCon != null) {
						itemCon.setDataView (true);
						itemCon.init (itData, propDetailsEnumType.propDetailsPack);
					}
					indexX += 1;
				}
				index += 1;
			}

		} else if (pagingNum == 4) {
			setPiningGameIsShow (false, false, false, true);
			if (pagingItemList_4.Count == 0) {
				for (int a = 0; a < 20; a++) {
					GameObject singBaseBasics = null;
					singBaseBasics = GameAuxiliary.getPrefab ("Global/ui/deal/propDalitem"); 
					singBaseBasics.name = (a + 1000).ToString ();
					pagingItemList_4.Add (singBaseBasics);
					RectTransform riParent_3 = pagingParent [3].GetComponent<RectTransform> ();
					singBaseBasics.transform.SetParent (riParent_3);
					singBaseBasics.gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);
					singBaseBasics.gameObject.transform.localScale = new Vector3 (1, 1, 1);

				}
			}
			for (int i = 0; i < pagingItemList_4.Count; i++) {//初始化隐藏
				propDalitemCon itemCon = pagingItemList_4 [i].GetComponent<propDalitemCon> ();
				if (itemCon != null) {
					itemCon.setDataView (false);
				}
			}
			int index = 0;
			int indexX = 0;
			foreach (CQPackData itData in packGoodsDic.Values) {//装内数据
				if (index >= 60 && index < 80) {
					propDalitemCon itemCon = pagingItemList_4 [indexX].GetComponent<propDalitemCon> ();
					if (itemCon != null) {
						itemCon.setDataView (true);
						itemCon.init (itData, propDetailsEnumType.propDetailsPack);
					}
					indexX += 1;
				}
				index += 1;
			}
		}
	}

	//设置分页是否激活
	public void setPiningGameIsShow(bool isShow_1, bool isShow_2, bool isShow_3, bool isShow_4){
		pagingToggleList [0].isOn = isShow_1;
		pagingToggleList [1].isOn = isShow_2;
		pagingToggleList [2].isOn = isShow_3;
		pagingToggleList [3].isOn = isShow_4;

		// The active page's toggle is disabled, so clicking it cannot switch it off and leave no
		// page selected.
		pagingToggleList [0].enabled = !isShow_1;
		pagingToggleList [1].enabled = !isShow_2;
		pagingToggleList [2].enabled = !isShow_3;
		pagingToggleList [3].enabled = !isShow_4;

		// Only the active page's parent stays active; the other pages' slots keep their data but
		// are not shown.
		pagingParent [0].SetActive (isShow_1);
		pagingParent [1].SetActive (isShow_2);
		pagingParent [2].SetActive (isShow_3);
		pagingParent [3].SetActive (isShow_4);
	}

	public void setPackDetailsParentBool(bool isShow){
		packDetailsParent.SetActive (isShow);
	}

	//临时背包移除一个道具
	public void temporaryRemPackGoods(CQPackData it, int itNum){
		// If the Id is unknown, nothing happens. If stock remains, the entry is replaced with the
		// result of independCommonBackPack.copyPackData and then decremented; otherwise the entry
		// is removed. For example, Num 5 minus 2 leaves an entry with Num 3, and Num 5 minus 5
		// removes the entry.
		if (packGoodsDic.ContainsKey (it.Id)) {
			if (packGoodsDic [it.Id].Num - itNum > 0) {
				packGoodsDic [it.Id] = independCommonBackPack.copyPackData (packGoodsDic [it.Id]);
				packGoodsDic [it.Id].Num -= itNum;
			} else {
				Log.log ("移除全部数量");
				packGoodsDic.Remove (it.Id);
			}
		}
	}

	//给背包添加一个道具
	public void temporaryAddPackGoods(CQPackData it){
		// An existing entry is replaced with the result of copyPackData and the incoming Num is
		// added to it, so 3 plus 2 gives 5. A new Id stores the passed object itself. Neither path
		// redraws, so callers must call pagingPack.
		if (packGoodsDic.ContainsKey (it.Id)) {
			packGoodsDic [it.Id] = independCommonBackPack.copyPackData (packGoodsDic [it.Id]);
			packGoodsDic [it.Id].Num += it.Num;
		} else {
			packGoodsDic.Add (it.Id, it);
		}
	}



}//class end
