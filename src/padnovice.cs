/*
 * Keeps beginner-guide progress and the fixed-board tutorial logic as static state. Progress lives
 * in PadGameVariable.noviceData as guide id to state (0 not started, 1 in progress, 2 done). It is
 * loaded from a local file or a server string in "id,state|" form and written back by
 * saveLocalNoviceData and sendSaveLoacl. For the board tutorial, exchangeData supplies a 1-based
 * path of cells and setPearlList marks those cells on the live board. TheSpecified then checks a
 * player's move against that path and advances padnoviceCount, which noviceView and exchangeData
 * read to choose the next step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

///<summary>
///
///新手引导数据
///
///</summary>
public class padnovice
{
	/// <summary>
	/// Tutorial step counter read by exchangeData, noviceFillData and TheSpecified; 999 is the
	/// finished value, so none of their step comparisons match.
	/// </summary>
	public static int padnoviceCount = 0;

    /// <summary>
    /// Board cells in row-major order as captured by setPearlList; TheSpecified rotates this list
    /// into the arrangement it expects after the move.
    /// </summary>
    private static List<GameSweet> _allPearl;

	/// <summary>
	/// Same capture as _allPearl but never rotated; this is the list restore hands back to
	/// GameManager.
	/// </summary>
	private static List<GameSweet> myallPearl = new List<GameSweet>();

	/// <summary>
	/// 固定的轮盘
	/// </summary>
	public static GameSweet[,] mysweets;
	public static void readlocalNoviceData()
	{
		string newdataStr = "1,0|2,0|3,0|4,0|5,0|6,0|7,0|8,0|9,0|10,0|11,0|12,0|13,0|14,0|15,0|16,0|17,0|18,0|19,0|20,0|21,0|";

        // The default is all 21 ids at state 0 unless the local file exists.
        if (TxtWriteAndRead.isHavaTxt("noviceDataStr"))
        {
            newdataStr = TxtWriteAndRead.ReadTxtThird("noviceDataStr");
        }
        else
        {
            newdataStr = "1,0|2,0|3,0|4,0|5,0|6,0|7,0|8,0|9,0|10,0|11,0|12,0|13,0|14,0|15,0|16,0|17,0|18,0|19,0|20,0|21,0|";
        }

        // With the guide switched off, every id is forced to 2 and the counter to 999, whatever
        // was loaded.
        if (!PadGameVariable.isOpenNovice)
        {
			newdataStr = "1,2|2,2|3,2|4,2|5,2|6,2|7,2|8,2|9,2|10,2|11,2|12,2|13,2|14,2|15,2|16,2|17,2|18,2|19,2|20,2|21,2|";
			padnoviceCount = 999;
        }

        string[] paraTmp = newdataStr.Split('|');
        // The trailing '|' leaves an empty last element, so the loop stops at Length - 1:
        // "1,0|2,0|" splits into three parts and two are parsed. An entry without a comma or with
        // a non-numeric part makes int.Parse throw.
        for(int i = 0; i < paraTmp.Length - 1; i++)
        {
            string[] valueParaStrTmp2 = paraTmp[i].Split(',');
            int key= int.Parse(valueParaStrTmp2[0]);
            int value= int.Parse(valueParaStrTmp2[1]);
            // Updates or adds each entry, so ids missing from the string keep whatever value
            // noviceData already holds.
            setAddLocalNoviceData(key, value);
        }

        // havaNoviceType returns 2 for an id not in noviceData, so a missing id 8 also ends the
        // guide here.
        if (padnovice.havaNoviceType(8) == 2)
        {
            padnoviceCount = 999;
        }
	}

    /// <summary>
    /// 校服新手引导
    /// </summary>
    public static void readlocalNoviceDataNet(string data)
    {
        string newdataStr = "1,0|2,0|3,0|4,0|5,0|6,0|7,0|8,0|9,0|10,0|11,0|12,0|13,0|14,0|15,0|16,0|17,0|18,0|19,0|20,0|21,0|";

        // Parses the same way as readlocalNoviceData, but reads the server string; an empty string
        // means all ids at 0.
        if (data!="")
        {
            newdataStr = data;
        }
        else
        {
            newdataStr = "1,0|2,0|3,0|4,0|5,0|6,0|7,0|8,0|9,0|10,0|11,0|12,0|13,0|14,0|15,0|16,0|17,0|18,0|19,0|20,0|21,0|";
        }

        if (!PadGameVariable.isOpenNovice)
        {
            newdataStr = "1,2|2,2|3,2|4,2|5,2|6,2|7,2|8,2|9,2|10,2|11,2|12,2|13,2|14,2|15,2|16,2|17,2|18,2|19,2|20,2|21,2|";
            padnoviceCount = 999;
        }

        string[] paraTmp = newdataStr.Split('|');
        for (int i = 0; i < paraTmp.Length - 1; i++)
        {
            string[] valueParaStrTmp2 = paraTmp[i].Split(',');
            int key = int.Parse(valueParaStrTmp2[0]);
            int value = int.Parse(valueParaStrTmp2[1]);
            setAddLocalNoviceData(key, value);
        }

        if (padnovice.havaNoviceType(8) == 2)
        {
            padnoviceCount = 999;
        }
    }


    public static void setAddLocalNoviceData(int id, int num)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            PadGameVariable.noviceData[id] = num;
        }
        else
        {
            PadGameVariable.noviceData.Add(id, num);
        }
    }

    public static string saveLocalNoviceData()
    {
        string data = "";
        // Writes the entries in the dictionary's enumeration order with a trailing '|', the format
        // both readers parse, and returns the text for sendSaveLoacl.
        foreach (KeyValuePair<int, int> kvp in PadGameVariable.noviceData) {
            string tmpStr = kvp.Key.ToString() + "," + kvp.Value.ToString() + "|";
            data += tmpStr;
        }
        TxtWriteAndRead.AddTxtTextByFileInfo("noviceDataStr", data);
        return data;
    }

    public static void setCompleteNoviceData(int id)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            // Only an in-progress guide (1) becomes done; an unstarted one stays 0 and unknown ids
            // are ignored.
            if (PadGameVariable.noviceData[id] == 1)
            {
                PadGameVariable.noviceData[id] = 2;
            }
        }
    }

	/// <summary>
	/// 报装数据进行的更改
	/// </summary>
	public static void setCompleteNoviceData_2(int id)
	{
		// Unlike setCompleteNoviceData, marks the id done from any state, but still only for known
		// ids.
		if (PadGameVariable.noviceData.ContainsKey(id))
		{
			PadGameVariable.noviceData[id] = 2;
		}
	}

    /// <summary>
    /// 开启新手引导  判读是不是第一次新手引导
    /// </summary>
    public static bool openCompleteNoviceData(int id)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            // Works as a one-time start: only state 0 moves to 1 and returns true, so a second
            // call for the same id returns false.
            if (PadGameVariable.noviceData[id] == 0)
            {
                PadGameVariable.noviceData[id] = 1;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 开启新手引导  判读是不是第一次新手引导
    /// </summary>
    public static void openCompleteNoviceData_2(int id)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            // Forces state 1 for a known id, even one already marked done.
            PadGameVariable.noviceData[id] = 1;
        }
    }

    /// <summary>
    /// 判断是不是第一次玩家新手
    /// 0不是新手 1 是新手并且没有完成 2 是也完成了
    /// 默认加载完成标志
    /// </summary>
    /// <param name="id">Identifier.</param>
    public static int havaNoviceType(int id)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            return PadGameVariable.noviceData[id];
        }
        // Unknown ids read as done, so callers treat them as needing no guide.
        return 2;
    }

    /// <summary>
    /// 开启新手教学
    /// </summary>
    /// <returns><c>true</c>, if have novice was opened, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    public static bool openHaveNovice(int id)
    {
        if (PadGameVariable.noviceData.ContainsKey(id))
        {
            // True only while a guide is in progress; states 0 and 2 both give false.
            if (PadGameVariable.noviceData[id] == 1)
            {
                return true;
            }
        }
        return false;
    }


    public static List<int> noviceAllData(int id)
    {
		
        List<int> nvlist = new List<int>();
        string dataStr = DBEmbattle.Get(id).pearlList;
        // Each character of pearlList is one digit, so "312" gives [3, 1, 2]; any non-digit
        // character makes int.Parse throw.
        for (int i = 0; i < dataStr.Length; i++)
        {
            char tmp = dataStr[i];
            nvlist.Add(int.Parse(tmp.ToString()));
        }
        return nvlist;
    }

	/// <summary>
	/// 敌人类型 筛选  给固定的轮盘  安排牵制性
	/// </summary>
	public static void setPearlList(string paralStr, GameSweet[,] sweets)
    {
		WW.Log.log ("提高  固定转珠 层级", new object[0]);
		mysweets = sweets;
        List<GameSweet> tmpPearlList = new List<GameSweet>();

        myallPearl.Clear();
        string oldStr = "";
        // Rows j 0 to 4 outside and columns i 0 to 5 inside, so list index is j * 6 + i and path
        // value n refers to index n - 1; for example 8 is row 1, column 1.
        for (int j = 0; j < 5; j++)
        {
            for (int i = 0; i < 6; i++)
            {
                GameSweet itGameSweet = sweets[i, j];
                oldStr += ((int)itGameSweet.ColoredComponent.Color).ToString() + "#";
                tmpPearlList.Add(itGameSweet);
                myallPearl.Add(itGameSweet);
            }
        }
        _allPearl = tmpPearlList;
        int[] paraTmp = UtilTools.splitInts(paralStr, '|', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < paraTmp.Length; i++)
        {
            int itemptmp = paraTmp[i];
            // Every path cell goes to sort layer 5. The first entry is the start cell, the last is
            // the exchange cell and any in between are middle cells; a one-entry path marks only a
            // start cell. For "8|9|15", 8 starts, 9 is middle and 15 is the exchange.
            tmpPearlList[itemptmp -1].setSweetOrderLayer(5);
            if (i == 0)
            {
                tmpPearlList[itemptmp -1].setMyNovieveType(novieveType.novieveTypeStarting);
            }
            else if (i == paraTmp.Length -1)
            {
                tmpPearlList[itemptmp - 1].setMyNovieveType(novieveType.novieveTypeExchange);
            }
            else
            {
                tmpPearlList[itemptmp - 1].setMyNovieveType(novieveType.novieveTypeMiddle);
            }

        }

    }


	public static void TheSpecified_2()
	{
		string oldStr = "";
		for (int i = 0; i < _allPearl.Count; i++)
		{

			oldStr += ((int)_allPearl[i].ColoredComponent.Color).ToString() + "#";
		}
		WW.Log.log("old" + oldStr, new object[0]);
	}

	/// <summary>
	/// Needs setPearlList to have run and exchangeData to return a non-empty path for the same
	/// step, because _allPearl and paraTmp[0] are used without checks.
	/// </summary>
	public static bool TheSpecified(GameSweet[,] newSweets, GameSweet itGameSweet_2)
    {
        string paralStr = padnovice.exchangeData();
        List<GameSweet> tmpPearlList = new List<GameSweet>();
        // Reads newSweets in the same row-major order as setPearlList so the two lists line up
        // index by index.
        for (int j = 0; j < 5; j++)
        {
            for (int i = 0; i < 6; i++)
            {
                GameSweet itGameSweet = newSweets[i, j];
                tmpPearlList.Add(itGameSweet);
            }
        }
        int[] paraTmp = UtilTools.splitInts(paralStr, '|', StringSplitOptions.RemoveEmptyEntries);
        // Rotates the expected cells one place along the path: each slot takes the next slot's
        // cell and the last slot takes the first's. For path a|b|c, a gets b's cell, b gets c's,
        // and c gets a's. _allPearl keeps this change even when the check below fails.
        GameSweet tmpGameSweet = _allPearl[paraTmp[0] -1 ];
        for (int j = 0; j < paraTmp.Length - 1; j++)
        {
            _allPearl[paraTmp[j] - 1] = _allPearl[paraTmp[j+1] - 1];
        }
        _allPearl[paraTmp[paraTmp.Length - 1] - 1] = tmpGameSweet;


        string oldStr = "";
        // Equality is judged on colour codes joined with '#', so two cells of the same colour
        // count as interchangeable.
        for (int i = 0; i < _allPearl.Count; i++)
        {
            
            oldStr += ((int)_allPearl[i].ColoredComponent.Color).ToString() + "#";
        }

        string newStr = "";
        for (int i = 0; i < tmpPearlList.Count; i++)
        {
            newStr += ((int)tmpPearlList[i].ColoredComponent.Color).ToString() + "#";
        }

        GameManager.Instance.novieveType();

        // A move whose sweet is a middle cell is rejected before the colour comparison, and the
        // board is restored.
        if (itGameSweet_2.myNovieveType == novieveType.novieveTypeMiddle)
        {
            restore(myallPearl);
            return false;
        }

        if (oldStr == newStr)
        {
			WW.Log.log ("交换完成", new object[0]);

            // A matching move advances the step and closes the prompts. Depending on checkpoint
            // and new step, it sends an SdkManager count and opens guide 17, 19 or 21;
            // openCompleteNoviceData starts that guide only if its state is still 0.
            padnoviceCount = padnoviceCount + 1;
            noviceView._instance.closeAllPead();
            if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_1)
            {
                if (padnoviceCount == 2)
                {
                    SdkManager.Instance.CountUmeng(4);
                }
            }
            else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_2)
            {
                if (padnoviceCount == 2)
                {
                    SdkManager.Instance.CountUmeng(5);
                    openCompleteNoviceData(17);
                }
                else if (padnoviceCount == 3)
                {
                    SdkManager.Instance.CountUmeng(6);
                    openCompleteNoviceData(19);
                }
            }
            else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_3)
            {
                if (padnoviceCount == 2)
                {
                    SdkManager.Instance.CountUmeng(24);
                    openCompleteNoviceData(21);
                }
            }
			WW.Log.error ("padnovice.padnoviceCount" + padnoviceCount, new object[0]);
            return true;
        }
        restore(myallPearl);
        // On a mismatch the board is restored and isTheBattle set before returning false.
        PadGameVariable.isTheBattle = true;
        WW.Log.log("没有完成交换", new object[0]);
        return false;
    }

    public static void restore(List<GameSweet> itGameSweetList)
    {
        GameManager.Instance.restore(itGameSweetList);
        GameManager.Instance.restorePearlList();
    }

    public static string exchangeData()
    {

        // Returns the path for the current checkpoint. On checkpoint 91002 it depends on the step
        // (1 or 2), and every other case gives an empty string.
        if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_1) // 91001
        {
            return DBNew.Get(1).data;
        }
		else if (PadGameVariable.checkpointId == 91002) {

			if (padnoviceCount == 1) {
				return DBNew.Get(2).data;
			} else if (padnoviceCount == 2) {
				return DBNew.Get(3).data;
			}

		}
        else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_3)
        {
            return DBNew.Get(4).data;

        }
        return "";
    }

	/// <summary>
	/// 固定数据的条件判断
	/// </summary>
	public static bool noviceFillDataBool()
	{
		// True on the steps that use a fixed board: step 2 of 91001, steps 1 and 2 of
		// huiSuSheng_1_2, and step 2 of huiSuSheng_1_3.
		if (PadGameVariable.checkpointId == 91001) {  // 91001
            if (padnoviceCount == 2) {
				return true;
			}
		} else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_2)  // 91002
        {
			if (padnoviceCount == 1)
			{
                return true;
			}
			else if (padnoviceCount == 2)
			{
                return true;
			}
		} else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_3) {  // 91003
			if (padnoviceCount == 2)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 转珠固定数据的
	/// </summary>
	public static List<int> noviceFillData()
    {
        List<int> nvlist = new List<int>();
        string dataStr = "";
        if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_1)
        {// 91001
            dataStr = DBEmbattle.Get(1).round1;
        }
		else if (PadGameVariable.checkpointId == 91002){
			WW.Log.log ("padnoviceCount==" + padnoviceCount, new object[0]);
			// For 91002, steps 2 and 3 take round1 and round2 of row 2.
			if (padnoviceCount == 2) {
				dataStr = DBEmbattle.Get(2).round1;
			} else if (padnoviceCount == 3) {
				dataStr = DBEmbattle.Get(2).round2;
			}

		} else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_3)
        {
            dataStr = DBEmbattle.Get(3).round1;
        }
        // With no matching case dataStr stays empty and an empty list is returned.
        for (int i = 0; i < dataStr.Length; i++)
        {
            char tmp = dataStr[i];
            nvlist.Add(int.Parse(tmp.ToString()));
        }
        return nvlist;
    }

    /// <summary>
    /// 结束新手引导
    /// </summary>
    public static void endPearl()
    {
		// Ends the guide without a server send: counter 999 stops step checks, ids 7 and 8 become
		// done, the overlays are hidden and the file is saved.
		padnoviceCount = 999;
        PadGameVariable.noviceData[7] = 2;
        PadGameVariable.noviceData[8] = 2;
		noviceView._instance.setTrickViewGame (false);
		GameManager.Instance.masknovice.SetActive(false);
        saveLocalNoviceData();
    }
		/// <summary>
		/// 结束新手引导
		/// </summary>
		public static void endPearlTwo()
		{
			// Marks ids 7, 8 and 17 to 19 done, hides the mask, then saves locally and to the
			// server.
			PadGameVariable.noviceData [7] = 2;
			PadGameVariable.noviceData [8] = 2;
			PadGameVariable.noviceData[17] = 2;
			PadGameVariable.noviceData[18] = 2;
            PadGameVariable.noviceData[19] = 2;

			GameManager.Instance.masknovice.SetActive (false);
			saveLocalNoviceData ();
			sendSaveLoacl ();
		}
		/// <summary>
		/// 结束新手引导
		/// </summary>
		public static void endPearlThree()
		{
            // Marks ids 20 and 21 done, hides the trick view and mask, then saves locally and to
            // the server.
            PadGameVariable.noviceData[20] = 2;
			PadGameVariable.noviceData[21] = 2;
			noviceView._instance.setTrickViewGame (false);
			GameManager.Instance.masknovice.SetActive(false);
			saveLocalNoviceData();
			sendSaveLoacl ();
		}
    public static void endPearlOne()
    {
        // Marks ids 3 to 6 done, hides the trick view and mask, then saves locally and to the
        // server.
        PadGameVariable.noviceData[3] = 2;
        PadGameVariable.noviceData[4] = 2;
        PadGameVariable.noviceData[5] = 2;
        PadGameVariable.noviceData[6] = 2;
        noviceView._instance.setTrickViewGame(false);

        GameManager.Instance.masknovice.SetActive(false);
        saveLocalNoviceData();
		sendSaveLoacl ();
    }
	public static void sendSaveLoacl()
	{
		//发送保存数据的数据
		JsonCommand myJsonCommand = new JsonCommand("army.armyUserDataSave");
		myJsonCommand.appendParam("userId", PadGameVariable.userId);
		myJsonCommand.appendParam("keySet", "noviceDataStr");
		// valueSet comes from saveLocalNoviceData, which writes the local file again, so callers
		// that already saved write it twice.
		myJsonCommand.appendParam("valueSet", padnovice.saveLocalNoviceData());
		GameAuxiliary.sendDataWait(myJsonCommand, armyUserDataSave_BlackCall);
	}

	public static bool armyUserDataSave_BlackCall(ReceiveData data)
	{
		// Logs on success and returns the success flag to GameAuxiliary.
		if (data.isSuccess()){
			WW.Log.log("GetRemainTime_BlackCall", new object[0]);
		}
		return data.isSuccess();
	}
}
