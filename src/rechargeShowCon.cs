/*
 * Recharge-reward activity view. Start loads the fixed activity row and builds one longSquare_3
 * row per Content entry, each named by its index, then builds the header texts. Every enable
 * resets the scroll position, refreshes existing rows, rereads the recharged total and asks the
 * server for the player's claim record; both server replies store actiInfoStr when present, and
 * isJoin reads it to enable or disable each row's claim button. ItemeEvent sends a claim when the
 * recharged total reaches the row's threshold and otherwise opens the shop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
using DG.Tweening;
using LitJson;

public class rechargeShowCon : MonoBehaviour
{

	public GameObject Content;

	/// <summary>
	/// Cast to int, this is the activity row ID, the actiId sent in both requests and the key
	/// matched in actiInfoStr.
	/// </summary>
	activityState itactivityState = activityState.chongzhihuikui;
	/// <summary>
	/// Created in Start, so the first OnEnable, which runs before Start, skips the row refresh;
	/// list index, row name and EndCondition and Reward parts all line up.
	/// </summary>
	List<GameObject> ViewportList;
	cq_info_activity itcq_info_activity;
	/// <summary>
	/// Set in Awake to the last instance that woke.
	/// </summary>
	public static rechargeShowCon Instance;
	string str_1 = "";
	string str_2 = "";
	string infos = "";
	/// <summary>
	/// Player's claim record from the server: '|'-separated entries of the form
	/// activityID#flag#flag..., one flag per row; empty until a reply arrives.
	/// </summary>
	string actiInfoStr = "";
	/// <summary>
	/// Name and quality of the last item requested, used for the tip shown when a claim reply
	/// succeeds.
	/// </summary>
	string proName = "";
	int proquai;
	private rechargeItemCon itRechargeItemCon;
	List<int> DaoJuNum = new List<int>();
	/// <summary>
	/// Recharged total, refreshed on each enable and compared against each row's threshold in
	/// ItemeEvent.
	/// </summary>
	int integral_value;
	/// <summary>
	/// Set once InitData has built the rows, so replies only redraw buttons after the rows exist.
	/// </summary>
	bool ismainBtn;
	void Awake()
	{
		// Replaces the inspector value with the first grandchild, the scroll content that rows are
		// added to.
		Content = transform.GetChild(0).GetChild(0).gameObject;
		Instance = this;
	}

	private void OnEnable()
	{
		Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2, 0);
		if (str_1 != "")
		{
			chongzhifulicon.Instance.SetTextValue(str_1, str_2);
		}
		if (ViewportList != null)
		{

			for (int i = 0; i < ViewportList.Count; i++)
			{
				ViewportList[i].GetComponent<longSquare_3Con>().refPic();
			}
			refData();
		}
		// OnEnable runs before Start, so str_2 built in InitData already sees this value.
		integral_value = CQGameVariable.CqCurrencyData[cqCurrency.recharge];
		sendCommand_2();
	}

	void Start()
	{

		ViewportList = new List<GameObject>();
		// The enum value doubles as the activity table row ID.
		itcq_info_activity = WW.GameData.getInstance.getTableByID<WW.cq_info_activity>(WW.TABLE_NAME.cq_info_activity, (int)itactivityState);
		InitData();
	}

	void InitData()
	{
		// Content and Reward are parallel '|' lists: entry i gives row i's word ID and its reward,
		// whose first '#' field is the item ID.
		string[] strs = UtilTools.splitStrs(itcq_info_activity.Content, '|', StringSplitOptions.RemoveEmptyEntries);
		string[] strs1 = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < strs.Length; i++)
		{
			GameObject China = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_3", Content);
			WW.cq_info_activity_word it_word = WW.GameData.getInstance.getTableByID<WW.cq_info_activity_word>(WW.TABLE_NAME.cq_info_activity_word, int.Parse(strs[i]));
			// Row name is its index; ItemImage_2Event reads the index back from the clicked
			// object's grandparent name.
			China.name = i.ToString();
			longSquare_3Con con = China.GetComponent<longSquare_3Con>();
			WW.cq_info_stditems it = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(strs1[i], '#', StringSplitOptions.RemoveEmptyEntries)[0]));
			List<string> imgList = new List<string>();
			imgList.Add(it.Looks);
			List<string> nameList = new List<string>();
			nameList.Add(it.Name);
			List<int> proids = new List<int>();
			proids.Add(it.Quality);
			con.SetValue(proids, "bigButton_34", imgList, nameList, "", itactivityState);
			// btn_3 is declared in the loop body, so each listener captures its own button.
			for (int j = 0; j < con.objActList.Count; j++)
			{
				Button btn_3 = con.objActList[j];
				btn_3.onClick.AddListener(() => { ItemImage_2Event(btn_3.gameObject); });
			}
			ViewportList.Add(China);
		}
		// Points total, used only in the header text built below.
		int integral_value_2 = CQGameVariable.CqCurrencyData[cqCurrency.point];
		str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:")
			+ GameColor.getQualityColorsUGUIStringLable(colorType.Green, "充值")
			+ GameColor.getQualityColorsUGUIStringLable(colorType.White, "越多，回馈礼品越丰厚!!");

		str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:")
		+ GameColor.getQualityColorsUGUIStringLable(colorType.White, "共充值了:")
		+ GameColor.getQualityColorsUGUIStringLable(colorType.Green, integral_value.ToString() + "元")
		+ GameColor.getQualityColorsUGUIStringLable(colorType.White, "     当前积分为:")
		+ GameColor.getQualityColorsUGUIStringLable(colorType.Green, integral_value_2.ToString() + "积分");
		chongzhifulicon.Instance.SetTextValue(str_1, str_2);

		// From here on, server replies also redraw the claim buttons.
		ismainBtn = true;
		RefReceive();
		refData();

	}
	public void refData()
	{
		// EndCondition entry i holds row i's threshold in its third '#' field: 'a#b#100' gives
		// needprice 100 and a label naming 100.
		string[] strs1 = UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < ViewportList.Count; i++)
		{
			string[] endStr = UtilTools.splitStrs(strs1[i], '#', StringSplitOptions.RemoveEmptyEntries);
			int needprice = int.Parse(endStr[2]);
			string label = "充值满" + endStr[2] + "元";
			ViewportList[i].GetComponent<longSquare_3Con>().refTiaojian(CQGameSet.ConLabelColor(1, needprice, label));
		}
	}



	void ItemImage_2Event(GameObject go)
	{
		BriraTroHelper.instance.PlaySound(1);
		int index = int.Parse(go.name);
		// The row index selects the reward whose item details are sent to the shared description
		// panel.
		int index1 = int.Parse(go.transform.parent.parent.name);
		string[] strs1 = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries);
		cq_info_stditems it = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(strs1[index1], '#', StringSplitOptions.RemoveEmptyEntries)[0]));

		string index_str_2 = "类型:" + CQGameSet.setStdEnumStr(it.StdMode);
		string index_str_3 = "元宝:" + it.Price;
		chongzhifulicon.Instance.SetItshopdesObjValue(it.Quality, it.Id, it.Name, index_str_2, index_str_3, it.Descr, it.Looks);
	}

	public void ItemeEvent(GameObject go)
	{
		BriraTroHelper.instance.PlaySound(1);
		int index = int.Parse(go.name);
		// Claimable rows go on to the threshold check; an already claimed row only shows the
		// claimed tip.
		if (isJoin(index))
		{
			string[] strs1 = UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries);
			string[] endStr = UtilTools.splitStrs(strs1[index], '#', StringSplitOptions.RemoveEmptyEntries);
			int needprice = int.Parse(endStr[2]);

			string[] strs2 = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries);
			cq_info_stditems it = CQGameVariable.GetCq_info_stditems(int.Parse(UtilTools.splitStrs(strs2[index], '#', StringSplitOptions.RemoveEmptyEntries)[0]));
			// Kept so the success reply can name the item in its tip.
			proName = it.Name;
			proquai = it.Quality;
			// Example: with 120 recharged and a threshold of 100 the claim is sent; with 80 the
			// shop opens instead.
			if (integral_value >= needprice)
			{
				sendCommand(index);
			}
			else
			{
				chongzhifulicon.Instance.OpenShopView();
			}
		}
		else
		{
			UGUIUtilTips.showTips("您已经领取过了!", true);
		}


	}

	public void ItemeEventEvent(GameObject go)
	{
		ItemeEvent(go);
	}
	void RefNum()
	{
	}
	void RefReceive()
	{
		for (int i = 0; i < ViewportList.Count; i++)
		{
			longSquare_3Con con = ViewportList[i].GetComponent<longSquare_3Con>();
			if (isJoin(i))
			{
				con.isbtn(true);
			}
			else
			{
				con.isbtn(false);
			}
		}
	}

	bool isLocalJoin()  //判断本地活动是否可领取
	{
		// IsJoin 0 on the activity row makes every row claimable regardless of the server record.
		if (itcq_info_activity.IsJoin == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// For index 1 the flag read is the third '#' field of this activity's entry, and 0 means
	/// claimable. A record with no entry for this activity makes every row claimable; an empty
	/// record returns false, though isJoin handles that case first.
	/// </summary>
	bool isRoleJoin(int index = 0)
	{
		if (actiInfoStr != "")
		{
			string[] tempSplitStrs = UtilTools.splitStrs(actiInfoStr, '|', StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < tempSplitStrs.Length; i++)
			{
				string[] tempsplitStrs = UtilTools.splitStrs(tempSplitStrs[i], '#', StringSplitOptions.RemoveEmptyEntries);
				if (int.Parse(tempsplitStrs[0]) == (int)itactivityState)
				{
					if (int.Parse(tempsplitStrs[index + 1]) == 0)
					{
						return true;
					}
					return false;
				}
			}
			return true;
		}
		return false;
	}

	public bool isJoin(int index = 0)
	{
		// With no server record yet, every row counts as claimable.
		if (isLocalJoin() || actiInfoStr == "")
		{
			return true;
		}
		else
		{
			if (isRoleJoin(index))
			{
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// The reply goes to batchDelBreak, which updates the record and shows the obtained-item tip.
	/// </summary>
	public void sendCommand(int index)
	{
		JsonCommand json = new JsonCommand("acti.rewardActivity");
		json.appendParam("actiId", (int)itactivityState);
		json.appendParam("index", index);
		GameAuxiliary.sendDataWait(json, batchDelBreak);
	}

	/// <summary>
	/// Returns whether the request succeeded; on success it stores the claim record, redraws the
	/// buttons once rows exist and shows the tip for the item stored by ItemeEvent.
	/// </summary>
	public bool batchDelBreak(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData jsonData = ((JsonReceiveData)data).Data;
			if (UtilJson.hasNode(jsonData, "cqActiSystem"))
			{
				JsonData tempJsonData = UtilJson.getData(jsonData, "cqActiSystem");
				infos = UtilJson.getStr(tempJsonData, "infos");
				RefNum();
			}
			if (UtilJson.hasNode(jsonData, "cqRoleActi"))
			{
				JsonData jsonDatas = UtilJson.getData(jsonData, "cqRoleActi");
				actiInfoStr = UtilJson.getStr(jsonDatas, "actiInfoStr");
				if (ismainBtn)
				{
					RefReceive();
				}

			}
			GameAuxiliary.LogDuihuanTips(proName,proquai,"");
		}
		return data.isSuccess();
	}


	/// <summary>
	/// Requests only the claim record; its reply updates the same state as a claim reply but shows
	/// no tip.
	/// </summary>
	public void sendCommand_2()
	{
		JsonCommand json = new JsonCommand("acti.viewActivityNum");
		json.appendParam("actiId", (int)itactivityState);
		GameAuxiliary.sendDataWait(json, batchDelBreak_2);
	}

	public bool batchDelBreak_2(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData jsonData = ((JsonReceiveData)data).Data;
			if (UtilJson.hasNode(jsonData, "cqActiSystem"))
			{
				JsonData tempJsonData = UtilJson.getData(jsonData, "cqActiSystem");
				infos = UtilJson.getStr(tempJsonData, "infos");
				RefNum();
			}
			if (UtilJson.hasNode(jsonData, "cqRoleActi"))
			{
				JsonData jsonDatas = UtilJson.getData(jsonData, "cqRoleActi");
				actiInfoStr = UtilJson.getStr(jsonDatas, "actiInfoStr");
				if (ismainBtn)
				{
					RefReceive();
				}
			}
		}
		return data.isSuccess();
	}




	private void closeButtonOnClick()
	{
		if (gameObject != null)
		{
			gameObject.SetActive(false);
		}
	}
	private void buttonOnClick()
	{
		Log.error("立即充值");
	}
}
