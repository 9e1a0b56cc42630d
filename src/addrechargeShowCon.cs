/*
 * Drives the cumulative recharge activity panel. Start reads the activity row, and InitData builds
 * one reward row per Content entry, wiring each reward icon to the item detail view and filling
 * the shared tip texts. Every enable resets scrolling, refreshes the rows and asks the server for
 * the role's activity state. The reply stores actiInfoStr, which isJoin reads to decide whether
 * each row can still be claimed. Claim clicks arrive from the row button through ItemeEventEvent
 * and send a reward request once the recharge total reaches that row's threshold.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;

public class addrechargeShowCon : MonoBehaviour {
	public GameObject Content;
    /// <summary>
    /// Fixed activity id; its int value selects the table row and is sent as actiId in both
    /// requests.
    /// </summary>
    private activityState itactivityState = activityState.leichong;
	/// <summary>
	/// Reward rows in Content order. Each row is named after its index, and the click handlers
	/// parse that name back.
	/// </summary>
	List<GameObject> ViewportList;
	cq_info_activity itcq_info_activity;
	int integral_value;
	string infos = "";
	string str_1 = "";
	string str_2 = "";
	/// <summary>
	/// Set once InitData has built the rows; server replies refresh the claim buttons only after
	/// that.
	/// </summary>
	bool ismainBtn = false;

	List<int> DaoJuNum = new List<int>();
    public static addrechargeShowCon Instance;
	/// <summary>
	/// Role progress from the server as '|'-separated 'activityId#flag#flag...' entries; it stays
	/// empty until a reply arrives.
	/// </summary>
	string actiInfoStr = "";
	void Awake() {        
        Content = transform.GetChild(0).GetChild(0).gameObject;
        // Static handle that longSquare_3Con uses to route claim clicks.
        Instance = this;
    }
    /// <summary>
    /// On the first enable Start has not run yet, so str_1 is empty and ViewportList is null. In
    /// that case only the total is read and the state request is sent.
    /// </summary>
    void OnEnable()
    {
		// Resets the scroll content to its starting offset.
		Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2, 0);
        if (str_1 != "") {
			integral_value = CQGameVariable.CqCurrencyData[cqCurrency.recharge];
			str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow,"功能说明:") +
				GameColor.getQualityColorsUGUIStringLable(colorType.White, "共充值了:") +
				GameColor.getQualityColorsUGUIStringLable(colorType.Green, integral_value + "元");
			chongzhifulicon.Instance.SetTextValue(str_1, str_2);
		}

		if (ViewportList != null) {

			// Re-applies the quality animation and colours on each row before the threshold labels
			// are redrawn.
			for (int i = 0; i < ViewportList.Count; i++) {
				ViewportList[i].GetComponent<longSquare_3Con>().refPic();
            }
			refData();
		}
		// The recharge total is read on every enable. On later enables str_2 is rebuilt from the
		// current total before it is shown.
		integral_value = CQGameVariable.CqCurrencyData[cqCurrency.recharge];

		sendCommand_2();
	}
    void Start()
    {
		// Loads the activity row that InitData and every later handler read.
		itcq_info_activity = GameData.getInstance.getTableByID<cq_info_activity>(TABLE_NAME.cq_info_activity, (int)itactivityState);

		string[] titleStr = UtilTools.splitStrs(itcq_info_activity.Title, '|', System.StringSplitOptions.RemoveEmptyEntries);


		ViewportList = new List<GameObject>();
		
		InitData();
	}

	/// <summary>
	/// Content, Reward and EndCondition are parallel '|' lists, so entry i of each describes row i.
	/// In each Reward entry, the first '#' field is an item id.
	/// </summary>
	void InitData() {

        string[] contentStr = UtilTools.splitStrs(itcq_info_activity.Content, '|', System.StringSplitOptions.RemoveEmptyEntries);
        string[] rewardStr = UtilTools.splitStrs(itcq_info_activity.Reward, '|', System.StringSplitOptions.RemoveEmptyEntries);

		for (int i = 0; i < contentStr.Length; i++) {
			// Instantiates one row prefab under Content for each Content entry.
			GameObject longSquare_3OBj = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_3", Content);
			cq_info_activity_word cq_info_activity_words = GameData.getInstance.getTableByID<cq_info_activity_word>(TABLE_NAME.cq_info_activity_word, int.Parse(contentStr[i]));
			longSquare_3OBj.name = i.ToString();
			longSquare_3Con longSquare_3Cons = longSquare_3OBj.GetComponent<longSquare_3Con>();

			// Only the first reward item of each entry is shown, so its sprite, name and quality
			// are wrapped in single-element lists.
			cq_info_stditems cqinfoStditems = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(rewardStr[i], '#', System.StringSplitOptions.RemoveEmptyEntries)[0]));
			List<string> spriteStr = new List<string>();
			spriteStr.Add(cqinfoStditems.Looks);
			List<string> nameStr = new List<string>();
			nameStr.Add(cqinfoStditems.Name);
			List<int> qualityId = new List<int>();
			qualityId.Add(cqinfoStditems.Quality);
			longSquare_3Cons.SetValue(qualityId, "bigButton_34", spriteStr, nameStr, "", itactivityState);
			// btn_3 is declared inside the loop, so each listener captures its own button.
			for (int j = 0; j < longSquare_3Cons.objActList.Count; j++) {
				Button btn_3 = longSquare_3Cons.objActList[j];
				btn_3.onClick.AddListener(() => {
					ItemImage_2Event(btn_3.gameObject);
				});
			}
			ViewportList.Add(longSquare_3OBj);
		}

		str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") +
			GameColor.getQualityColorsUGUIStringLable(colorType.Green, "累计充值") +
			GameColor.getQualityColorsUGUIStringLable(colorType.White, "越多，福利多多!!!");


		str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow,"功能说明:") +
			GameColor.getQualityColorsUGUIStringLable(colorType.White, "共充值了:") +
			GameColor.getQualityColorsUGUIStringLable(colorType.Green, integral_value + "元");


		// Pushes both tip lines to the shared recharge panel.
		chongzhifulicon.Instance.SetTextValue(str_1, str_2);
		// Enables button refreshes from server replies, then sets each row's claim state and
		// threshold label right away.
		ismainBtn = true;
		RefReceive();
		refData();
	}

	/// <summary>
	/// Field 2 of each EndCondition entry is the required recharge amount; for example, "a#b#100"
	/// produces a label for 100 that ConLabelColor colours with it.
	/// </summary>
	public void refData() {
		string[] EndConditionStr = UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', System.StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < ViewportList.Count; i++) {
			string[] endConditionStr = UtilTools.splitStrs(EndConditionStr[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
			int ints = int.Parse(endConditionStr[2]);
			string str = "累计充值满" + endConditionStr[2] + "元";
			ViewportList[i].GetComponent<longSquare_3Con>().refTiaojian(CQGameSet.ConLabelColor(10, ints, str));
		}
	}

	/// <summary>
	/// The clicked icon sits two levels below its row, so the grandparent's name gives the row
	/// index. That row's first reward item is then shown in the detail view.
	/// </summary>
	void ItemImage_2Event(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        int ints = int.Parse(go.name);
		int ints_2 = int.Parse(go.transform.parent.parent.name);
		
		cq_info_stditems cqinfoStditems = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.Reward, '|', System.StringSplitOptions.RemoveEmptyEntries)[ints_2], '#', System.StringSplitOptions.RemoveEmptyEntries)[0]));
		string type_str = "类型:" + CQGameSet.setStdEnumStr(cqinfoStditems.StdMode);
		string price = "元宝:" + cqinfoStditems.Price;
		chongzhifulicon.Instance.SetItshopdesObjValue(cqinfoStditems.Quality, cqinfoStditems.Id, cqinfoStditems.Name, type_str, price, cqinfoStditems.Descr, cqinfoStditems.Looks);
	}

	/// <summary>
	/// go is the row object. If the row is still claimable and the recharge total meets its
	/// threshold, the claim is sent; otherwise the shop opens. Either way the row's item name and
	/// quality are stored for the tip that batchDelBreak shows on success.
	/// </summary>
	public void ItemeEvent(GameObject go){
		Log.log(istrue);

        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);

        int ints = int.Parse(go.name);
			if (isJoin(ints)) {
				
				int integral = int.Parse(UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', System.StringSplitOptions.RemoveEmptyEntries)[ints], '#', System.StringSplitOptions.RemoveEmptyEntries)[2]);
				if(integral_value >= integral){
					sendCommand(ints);
				}else{
					chongzhifulicon.Instance.OpenShopView();
				}
				cq_info_stditems cqinfoStditems = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.Reward, '|', System.StringSplitOptions.RemoveEmptyEntries)[ints], '#', System.StringSplitOptions.RemoveEmptyEntries)[0]));
				proName = cqinfoStditems.Name;
				proquai = cqinfoStditems.Quality;

			} else {
				// The role's flag for this row is not 0, so the row counts as already claimed.
				UGUIUtilTips.showTips("您已经领取过了!", true);
			}

	}

	string proName = "";
	int proquai = 0;
	bool istrue;
	/// <summary>
	/// Entry point that longSquare_3Con calls for leichong rows.
	/// </summary>
	public void ItemeEventEvent(GameObject go){
		ItemeEvent(go);
	}



	void closeButtonOnClick()
    {
		if(this.gameObject != null){
			this.gameObject.SetActive(false);
		}
    }

    void buttonOnClick()
    {
        Log.error("buttonOnClick");
    }

	void RefNum() {
	}

	void RefReceive() {
		for (int i = 0; i < ViewportList.Count; i++) {
			longSquare_3Con longSquare_3Cons = ViewportList[i].GetComponent<longSquare_3Con>();
			if (isJoin(i)) {
				longSquare_3Cons.isbtn(true);

			}else {
				longSquare_3Cons.isbtn(false);
			}
		}
	}

	/// <summary>
	/// An IsJoin value of 0 in the table makes every row claimable regardless of server data.
	/// </summary>
	bool isLocalJoin() {
		if (itcq_info_activity.IsJoin == 0) {
			return true;
		}
		else {
			return false;
		}
	}

	/// <summary>
	/// Finds this activity's entry and checks the flag at index+1; 0 means the row is still
	/// claimable. For example, with "5#0#1", row 1 returns false. If no entry matches it returns
	/// true, and an empty string returns false.
	/// </summary>
	bool isRoleJoin(int index = 0) {
		if(actiInfoStr != "") {
			string[] strs = UtilTools.splitStrs(actiInfoStr, '|', System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < strs.Length; i++) {
				if (int.Parse(UtilTools.splitStrs(strs[i], '#', System.StringSplitOptions.RemoveEmptyEntries)[0]) == (int)itactivityState) {
					if (int.Parse(UtilTools.splitStrs(strs[i], '#', System.StringSplitOptions.RemoveEmptyEntries)[index+1]) == 0) {
						return true;
					} else {
						return false;
					}

				}
			}
			return true;
		}else {
			return false;
		}
		
	}

    /// <summary>
    /// Also returns true before any server data has arrived, because actiInfoStr is still empty.
    /// </summary>
    public bool isJoin(int index = 0){
		if (isLocalJoin() || actiInfoStr == "") {
			return true;
		}
		else {
			if (isRoleJoin(index)) {
				return true;
			}
			else {
				return false;
			}
		}
	}

    /// <summary>
    /// Claim request for one row index; the reply goes to batchDelBreak.
    /// </summary>
    public void sendCommand(int index)
    {
        JsonCommand commandJson = new JsonCommand("acti.rewardActivity");
		commandJson.appendParam("actiId", (int)itactivityState);
		commandJson.appendParam("index", index);
		GameAuxiliary.sendDataWait(commandJson, batchDelBreak);

	}

    /// <summary>
    /// On success, stores infos and the new actiInfoStr, refreshes the claim buttons once rows
    /// exist, and then shows the claim tip with the stored item. Returns the success flag.
    /// </summary>
    public bool batchDelBreak(ReceiveData data)
    {
		if (data.isSuccess()) {

			JsonData jd = (data as JsonReceiveData).Data;


			if (UtilJson.hasNode(jd, "cqActiSystem"))
			{
				JsonData cqActiSystemdata = UtilJson.getData(jd, "cqActiSystem");
				infos = UtilJson.getStr(cqActiSystemdata, "infos");
				RefNum();

			}
			if (UtilJson.hasNode(jd, "cqRoleActi"))
			{
				JsonData cqRoleActi = UtilJson.getData(jd, "cqRoleActi");
				actiInfoStr = UtilJson.getStr(cqRoleActi, "actiInfoStr");
				if (ismainBtn)
				{
					RefReceive();
				}
			}
			GameAuxiliary.LogDuihuanTips(proName,proquai, "");

		}
		return data.isSuccess();
	}




	/// <summary>
	/// Requests the role's current activity state; the reply goes to batchDelBreak_2.
	/// </summary>
	public void sendCommand_2() {
		JsonCommand commandJson = new JsonCommand("acti.viewActivityNum");
		commandJson.appendParam("actiId", (int)itactivityState);
		GameAuxiliary.sendDataWait(commandJson, batchDelBreak_2);
	}

	/// <summary>
	/// Handles the reply the same way as batchDelBreak, but without the claim tip.
	/// </summary>
	public bool batchDelBreak_2(ReceiveData data)
	{
		if (data.isSuccess()) {

			JsonData jd = (data as JsonReceiveData).Data;


			if (UtilJson.hasNode(jd, "cqActiSystem"))
			{
				JsonData cqActiSystemdata = UtilJson.getData(jd, "cqActiSystem");
				infos = UtilJson.getStr(cqActiSystemdata, "infos");
				RefNum();

			}
			if (UtilJson.hasNode(jd, "cqRoleActi"))
			{
				JsonData cqRoleActi = UtilJson.getData(jd, "cqRoleActi");
				actiInfoStr = UtilJson.getStr(cqRoleActi, "actiInfoStr");
				if (ismainBtn)
				{
					RefReceive();
				}
			}

		}
		return data.isSuccess();
	}
}
