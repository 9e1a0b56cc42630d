/*
 * Builds the stat text rows of an item details panel from an item table row and, optionally, a bag
 * item. init clears basicProList and then runs three steps. jiben lists the base stats from
 * myStd.Pro, addition lists myStd.IsAddProp, and commandPro lists the entries of the item's
 * OtherAtt that jiben did not record. This order matters because commandPro reads the keys jiben
 * stored. Stat strings use '|' between entries and '#' between an ID and its value, and
 * propertyPrice looks up a per-item bonus by ID in OtherAtt. Each list pools its text rows under
 * propertyText: it hides them all, then reuses them before instantiating a prefab.
 */
using WW;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class propertyCon : MonoBehaviour {

	public GameObject         propertyText;
	public List<GameObject>   propertyTextList;
	public List<GameObject>   additionTextList;
	public List<GameObject>   commandProList;
	Dictionary<int, propertyData> basicProList = new Dictionary<int, propertyData>(); //存的是基础属性列表
	
	public void init(CQPackData ititem, cq_info_stditems myStd)
	{
		// The list is cleared on every init so IDs from a previously shown item do not leak into
		// the range pairs or into commandPro's filter.
		if(basicProList != null){
			basicProList.Clear();
		}
		if(ititem != null){
			jiben(ititem, myStd);
			addition(ititem, myStd);
			commandPro(ititem, myStd);
		}else{
			// With no pack item there are no per-item stats, so commandPro only hides its rows.
			jiben(ititem, myStd);
			addition(ititem, myStd);
			commandPro(ititem, myStd);
		}		
	}


	/// <summary>
	/// The first pass records every Pro entry by ID, and a later duplicate ID replaces the earlier
	/// one. The second pass writes one row per entry but skips IDs 12, 14, 16, 18 and 20, which
	/// only supply the upper end of a range.
	/// </summary>
	public void jiben(CQPackData ititem, cq_info_stditems myStd){
		for(int tempA = 0; tempA < propertyTextList.Count; tempA++){
			propertyTextList[tempA].SetActive(false);
		}
		Log.log("-----------"+myStd.Pro);
		string[] ProStr = myStd.Pro.splitStrs('|'); 
		for(int i = 0; i < ProStr.Length; i++){
			// Each entry needs at least two '#' parts; e.g. "11#5" stores Id 11 with Num 5.
			int[] temprilAry = ProStr[i].splitInts('#');
			if(basicProList.ContainsKey(temprilAry[0])){
				propertyData temprilAryAdd = new propertyData();
				temprilAryAdd.Id        = temprilAry[0];
				temprilAryAdd.Num       = temprilAry[1];
				temprilAryAdd.ProString = ProStr[i];
				basicProList[temprilAry[0]]  = temprilAryAdd;  
			}else{
				propertyData temprilAryAdd = new propertyData();
				temprilAryAdd.Id        = temprilAry[0];
				temprilAryAdd.Num       = temprilAry[1];
				temprilAryAdd.ProString = ProStr[i];
				basicProList.Add(temprilAry[0], temprilAryAdd);  
			}					
		}
		// textI counts only the rows actually written, so skipped IDs leave no gaps in the pool.
		int textI = 0;
		for(int i = 0; i < ProStr.Length; i++){
			int[] temprilAry = ProStr[i].splitInts('#');
			if(temprilAry[0] != 12 && temprilAry[0] != 14 && temprilAry[0] != 16 && temprilAry[0] != 18 && temprilAry[0] != 20){
				GameObject temp = null;
				if(textI < propertyTextList.Count){
					temp = propertyTextList[textI];
				}else{
					temp = GameAuxiliary.getPrefab("Global/ui/equipUp/proprtyText");
					propertyTextList.Add(temp);
				}
				// Names come from the entry index i rather than textI; e.g. Pro "11#5|12#9|13#3"
				// writes rows named 1000 and 1002.
				temp.name = (i+1000).ToString();
				RectTransform rt =  propertyText.GetComponent<RectTransform>();
				temp.transform.SetParent(rt);
				temp.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				temp.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
				temp.SetActive(true);
				
				// commonPrice is the item's bonus for this stat from OtherAtt, or 0 when there is
				// no item or no matching entry.
				int commonPrice = 0;
				// baidengHao is "%" only for the IDs listed in baifengbi and is appended after the
				// value and the bonus.
				baidengHao = baifengbi(temprilAry[0]);
				string proStr = "";
				string proNum = "";
				// ID 11 pairs with ID 12. When both are present the value reads low-high, with the
				// bonus added to the high end only. E.g. Pro "11#5|12#9" with OtherAtt "12#2"
				// gives "5-11(+2)" after the label.
				if(temprilAry[0] == 11) // 攻击
				{
					proStr = "物理攻击";
					if(basicProList.ContainsKey(12))
					{
						if(ititem != null){
							commonPrice = propertyPrice(ititem.OtherAtt, basicProList[12].Id);
						}else{
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString() + "-" + (basicProList[12].Num + commonPrice).ToString();
						
					}else{
						if(ititem == null){
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString();
					}
				}
				else if(temprilAry[0] == 13) //防御
				{
					// The 13/14, 15/16, 17/18 and 19/20 branches repeat the 11/12 pairing with
					// their own labels; when the high ID is absent, only the low value is shown.
					proStr = "物理防御";
					if(basicProList.ContainsKey(14))
					{
						if(ititem != null){
							commonPrice = propertyPrice(ititem.OtherAtt, basicProList[14].Id);
						}else{
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString() + "-" + (basicProList[14].Num + commonPrice).ToString();
						
					}else{
						if(ititem == null){
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString();
					}

				}else if(temprilAry[0] == 15) // 攻击
				{
					proStr = "魔法攻击";
					if(basicProList.ContainsKey(16)){
						if(ititem != null){
							commonPrice = propertyPrice(ititem.OtherAtt, basicProList[16].Id);
						}else{
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString() + "-" + (basicProList[16].Num + commonPrice).ToString();
						
					}else{
						if(ititem == null){
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString();
					}
				}
				else if(temprilAry[0] == 17) //防御
				{
					proStr = "魔法防御";
					if(basicProList.ContainsKey(18))
					{
						if(ititem != null){
							commonPrice = propertyPrice(ititem.OtherAtt, basicProList[18].Id);
						}else{
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString() + "-" + (basicProList[18].Num + commonPrice).ToString();
						
					}else{
						if(ititem == null){
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString();
					}
				}else if(temprilAry[0] == 19) // 攻击
				{
					proStr = "道术攻击";
					if(basicProList.ContainsKey(20))
					{
						if(ititem != null){
							commonPrice = propertyPrice(ititem.OtherAtt, basicProList[20].Id);
						}else{
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString() + "-" + (basicProList[20].Num + commonPrice).ToString();
						
					}else{
						if(ititem == null){
							commonPrice = 0;
						}
						proNum = temprilAry[1].ToString();
					}
				}
				else
				{
					// Any other ID takes its label from the percent enum or the plain enum, chosen
					// by baifengbi; an ID with no enum member is shown as its number.
					if(ititem != null){
						commonPrice = propertyPrice(ititem.OtherAtt, temprilAry[0]);
					}else{
						commonPrice = 0;
					}
					
					if(baidengHao == "%"){
						proStr = ((propertyEnumStrRercen)temprilAry[0]).ToString();
						proNum = temprilAry[1].ToString();
					}else{
						proStr = ((propertyEnumStr)temprilAry[0]).ToString();
						proNum = temprilAry[1].ToString();
					}
				}
				// With a bonus, ID 23 shows one sum, e.g. 4 plus a bonus of 3 gives "+7"; other
				// IDs keep the base value and add the bonus in brackets, both in dark green.
				// Without a bonus the row is white.
				if(commonPrice > 0){
					if(temprilAry[0] == 23){
						temp.GetComponent<Text>().text = proStr + "：+" + (temprilAry[1] + commonPrice).ToString();
						temp.GetComponent<Text>().color = GameColor.getColor(colorType.DarkGreen);
					}else{
						temp.GetComponent<Text>().text = proStr + "："+ proNum + baidengHao + "(+" + commonPrice.ToString() + baidengHao + ")";
						temp.GetComponent<Text>().color = GameColor.getColor(colorType.DarkGreen);
					}
					
				}else{
					temp.GetComponent<Text>().text =  proStr + "：" + proNum + baidengHao;
					temp.GetComponent<Text>().color = GameColor.getColor(colorType.White);
				}
				
				textI++;
			}
		}
	}

	/// <summary>
	/// 附加属性.
	/// </summary>
	public void addition(CQPackData ititem, cq_info_stditems myStd){
		for(int tempA = 0; tempA < additionTextList.Count; tempA++){
			additionTextList[tempA].SetActive(false);
		}
		if(myStd.IsAddProp != "")
		{
			string[] ItemAddAttStr = myStd.IsAddProp.splitStrs('|');
			int textI = 0;
			for(int i = 0; i < ItemAddAttStr.Length; i++){

				int[] temprilAry = ItemAddAttStr[i].splitInts('#');
				GameObject temp = null;
				if(temprilAry[1] != 0){
					if(textI < additionTextList.Count){
						temp = additionTextList[textI];
					}else{
						temp = GameAuxiliary.getPrefab("Global/ui/equipUp/proprtyText");
						additionTextList.Add(temp);
					}
					temp.name = (i+1000).ToString();
					RectTransform rt =  propertyText.GetComponent<RectTransform>();
					temp.transform.SetParent(rt);
					temp.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
					temp.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
					temp.SetActive(true);

					int commonPrice = 0;
					if(ititem != null){
						commonPrice = propertyPrice(ititem.OtherAtt, temprilAry[0]);
					}else{
						commonPrice = 0;
					}

					// The suffix follows both the value and the bracketed bonus; e.g. ID 101 with
					// value 10 and bonus 5 gives "10%(5%)" after the label.
					addition_baidengHao = baifengbi(temprilAry[0]);
					if(commonPrice  > 0){
						if(temprilAry[0] == 23){
							if(addition_baidengHao == "%"){
								// Shown as one summed value of the stat and its per-item bonus.
								temp.GetComponent<Text>().text = ((propertyEnumStrRercen)temprilAry[0]).ToString() + "：+" + (temprilAry[1] + commonPrice).ToString() + addition_baidengHao;
							}else{
								temp.GetComponent<Text>().text = ((propertyEnumStr)temprilAry[0]).ToString() + "：+" + (temprilAry[1] + commonPrice).ToString() + addition_baidengHao;
							}
						}else{
							if(addition_baidengHao == "%"){
								temp.GetComponent<Text>().text = ((propertyEnumStrRercen)temprilAry[0]).ToString() + "："+ temprilAry[1].ToString() + addition_baidengHao + "(" + commonPrice.ToString() + addition_baidengHao + ")";
							}else{
								temp.GetComponent<Text>().text = ((propertyEnumStr)temprilAry[0]).ToString() + "："+ temprilAry[1].ToString() + addition_baidengHao + "(" + commonPrice.ToString() + addition_baidengHao + ")";
							}
						}
						temp.GetComponent<Text>().color = GameColor.getColor(colorType.DarkGreen);
					}else{
						if(addition_baidengHao == "%"){
							temp.GetComponent<Text>().text = ((propertyEnumStrRercen)temprilAry[0]).ToString() + "："+ "+" + temprilAry[1].ToString() + addition_baidengHao;
						}else{
							temp.GetComponent<Text>().text = ((propertyEnumStr)temprilAry[0]).ToString() + "："+ "+" + temprilAry[1].ToString() + addition_baidengHao;
						}
					}
					temp.GetComponent<Text>().color = GameColor.getColor(colorType.Yellow);
				}
				textI++;
			}
		}		
	}
	
	/// <summary>
	/// 装备特值.
	/// </summary>
	/// <param name="ititem">Ititem.</param>
	/// <param name="myStd">My model.</param>
	public void commandPro(CQPackData ititem, cq_info_stditems myStd){
		for(int tempA = 0; tempA < commandProList.Count; tempA++){
			commandProList[tempA].SetActive(false);
		}
		// A null item or an empty OtherAtt leaves every commandPro row hidden.
		if(ititem != null && ititem.OtherAtt != "")
		{
			string[] OtherAttStr = ititem.OtherAtt.splitStrs('|');
			int textI = 0;
			for(int i = 0; i < OtherAttStr.Length; i++){

				int[] temprilAry = OtherAttStr[i].splitInts('#');
				
				if(!basicProList.ContainsKey(temprilAry[0])){
					if(temprilAry[1] != 0){
						GameObject temp = null;
						if(textI < commandProList.Count){
							temp = commandProList[textI];
						}else{
							temp = GameAuxiliary.getPrefab("Global/ui/equipUp/proprtyText");
							commandProList.Add(temp);
						}
						
						temp.name = (i+1000).ToString();
						RectTransform rt =  propertyText.GetComponent<RectTransform>();
						temp.transform.SetParent(rt);
						temp.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
						temp.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
						temp.SetActive(true);
						commandPro_baidengHao = baifengbi(temprilAry[0]);
						if(ititem != null){
							propertyPrice(ititem.OtherAtt, temprilAry[0]);
						}
						if(commandPro_baidengHao == "%"){
							temp.GetComponent<Text>().text = ((propertyEnumStrRercen)temprilAry[0]).ToString() + "：+" + temprilAry[1].ToString() + commandPro_baidengHao;
						}else{
							temp.GetComponent<Text>().text = ((propertyEnumStr)temprilAry[0]).ToString() + "：+" + temprilAry[1].ToString() + commandPro_baidengHao;
						}
						temp.GetComponent<Text>().color = GameColor.getColor(colorType.Yellow);
					}
					textI++;
				}
					
				
			}
		}		
	}

	/// <summary>
	/// These fields hold the current row's suffix, "%" or empty, one for each list builder.
	/// </summary>
	string  baidengHao = "";//仅仅为了打开方便
	string  addition_baidengHao = "";//仅仅为了打开方便
	string  commandPro_baidengHao = "";//仅仅为了打开方便


	//如果是百分比就返回%
	public string baifengbi(int propstr)
	{
		// Unlisted IDs return an empty string, so the formatting appends nothing for them.
		switch(propstr)
		{
			case 101: return "%";
			case 103: return "%";
			case 112: return "%";
			case 114: return "%";
			case 116: return "%";
			case 118: return "%";
			case 120: return "%";
			case 400: return "%";
			case 300: return "%";
			case 301: return "%";
			case 208: return "%";
			case 209: return "%";
			case 303: return "%";
			case 304: return "%";
			default : return "";
		}
		
	}
	
	//	101	HPMAX	生命上限MAX
	public bool isMaxValue(int propstr)
	{
		// Only ID 101 returns true.
		switch(propstr)
		{
			case 101 : return true;
			default: return false;
		}
	}



	/// <summary>
	/// Returns the value of the first entry whose ID matches, or 0 when none matches; e.g.
	/// "12#2|30#4" with proType 30 returns 4.
	/// </summary>
	public int propertyPrice(string attProp, int proType){ 
		string[] idStrAndNumStr = attProp.splitStrs('|');
		
		for(int i = 0; i < idStrAndNumStr.Length; i++){
			int[] temprilAry = idStrAndNumStr[i].splitInts('#');
			if(proType == temprilAry[0]){
				return temprilAry[1];
			}
		}		
		return 0;
	}


}
