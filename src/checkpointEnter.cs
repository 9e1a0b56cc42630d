/*
 * Drives the chapter entry panel: init fills it from a DBInfochapter record and the player's
 * progress in PadGameVariable.checkpointIdList, showing the title, reward items, three star
 * conditions with progress, and the count of earned star markers. init must run before the enter
 * button is pressed, because setCompleteNum and enterButtonInit read the chapter it stores.
 * Pressing enter while PadGameVariable.strengNum is above zero records the entry, sends server
 * saves for the opened area, entry counts and novice data, and loads the "gameInit" scene.
 * Otherwise the panel closes and asks checkpoint._instance to show its strength view, while the
 * close and background buttons only hide the panel.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;

public class checkpointEnter : MonoBehaviour
{
	public Button selfButton;

	public Text titleText;

	public Text tiliNum;

	public Button enterButton;

	/// <summary>
	/// Set only by init; setCompleteNum and enterButtonInit dereference it, so calling either
	/// before init throws.
	/// </summary>
	private DBInfochapter myDBInfochapter;

	private int mycheckpointStateEnum;

	public GameObject priceTypeListParent;

	/// <summary>
	/// Pool of reward item objects reused by index across init calls; rewardInit appends new prefab
	/// instances when a chapter has more rewards than the pool holds.
	/// </summary>
	public List<GameObject> priceTypeListGame;

	/// <summary>
	/// Indexes 0, 1 and 2 hold the text for star conditions 1, 2 and 3; init indexes all three, so
	/// this list, startImageList and statNumGameList each need at least three entries.
	/// </summary>
	public List<Text> startTextList;

	public List<Image> startImageList;

	public GameObject noviceViewGame;

	public Button closeButton;

	public List<GameObject> statNumGameList;

	public Image buttinIcon;

	private void Awake()
	{
		// Hidden at wake so the hint only appears when init finds the novice step unfinished; init
		// itself never hides it again.
		noviceViewGame.SetActive(value: false);
	}

	private void Start()
	{
		// Both the close button and the panel's own button only hide the panel.
		enterButton.onClick.AddListener(enterButtonInit);
		closeButton.onClick.AddListener(selfButtonInit);
		selfButton.onClick.AddListener(selfButtonInit);
	}

	public void init(DBInfochapter itDBInfochapter, int checkpointStateEnum)
	{
		titleText.text = itDBInfochapter.name2;
		myDBInfochapter = itDBInfochapter;
		mycheckpointStateEnum = checkpointStateEnum;
		// Reward items are laid out before any star state is read.
		rewardInit(itDBInfochapter);
		int num = 0;
		if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
		{
			// The markers show how many stars were earned, not which ones: Star_1 = 1, Star_2 = 0
			// and Star_3 = 1 sum to 2 and light the first two markers.
			num = PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_1 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_2 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_3;
			switch (num)
			{
			case 1:
				num = 1;
				setstatNumGameListShow(isShow: true, isShow_2: false, isShow_3: false);
				break;
			case 2:
				num = 2;
				setstatNumGameListShow(isShow: true, isShow_2: true, isShow_3: false);
				break;
			case 0:
				num = 0;
				setstatNumGameListShow(isShow: false, isShow_2: false, isShow_3: false);
				break;
			// The default branch takes every sum other than 0, 1 or 2 and lights all three star
			// markers.
			default:
				num = 3;
				setstatNumGameListShow(isShow: true, isShow_2: true, isShow_3: true);
				break;
			}
		}
		else
		{
			// A chapter with no progress record shows no markers.
			num = 0;
			setstatNumGameListShow(isShow: false, isShow_2: false, isShow_3: false);
		}
		// Shown when padnovice.havaNoviceType(2) returns anything other than 2, with its text
		// taken from the instru field of DBNovice entry 2.
		if (padnovice.havaNoviceType(2) != 2)
		{
			noviceViewGame.SetActive(value: true);
			noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(2).instru;
		}
		// Unity's overloaded == also treats a destroyed Text as null, so such a slot is skipped;
		// the index itself still throws if the list has fewer than three entries.
		if (!(startTextList[0] == null))
		{
			if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
			{
				// Star 1 shows only starWord1 with no progress counter; red text with the
				// world_favo_33 sprite marks an unearned star, and blue text with world_favo_3
				// marks an earned one.
				if (PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_1 == 0)
				{
					startTextList[0].color = GameColor.getColor(colorType.Red);
					startImageList[0].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
				}
				else
				{
					startTextList[0].color = GameColor.getColor(colorType.Blue);
					startImageList[0].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
				}
				startTextList[0].text = itDBInfochapter.starWord1;
			}
			else
			{
				startTextList[0].text = itDBInfochapter.starWord1;
				startTextList[0].color = GameColor.getColor(colorType.Red);
				startImageList[0].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
			}
		}
		if (!(startTextList[1] == null))
		{
			if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
			{
				// Appends current progress and target, e.g. Cond_2 = 3 and a type-2 target of 5
				// give starWord2 followed by "[3/5]".
				startTextList[1].text = itDBInfochapter.starWord2 + "[" + PadGameVariable.checkpointIdList[itDBInfochapter.id].Cond_2 + "/" + setCompleteNum(2) + "]";
				if (PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_2 == 0)
				{
					startTextList[1].color = GameColor.getColor(colorType.Red);
					startImageList[1].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
				}
				else
				{
					startTextList[1].color = GameColor.getColor(colorType.Blue);
					startImageList[1].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
				}
			}
			else
			{
				// Without a progress record the counter starts at zero, e.g. "[0/5]", and the star
				// is drawn as unearned.
				startTextList[1].text = itDBInfochapter.starWord2 + "[0/" + setCompleteNum(2) + "]";
				startTextList[1].color = GameColor.getColor(colorType.Red);
				startImageList[1].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
			}
		}
		if (!(startTextList[2] == null))
		{
			if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
			{
				// Same layout as star 2, using Cond_3 and the type-3 target.
				startTextList[2].text = itDBInfochapter.starWord3 + "[" + PadGameVariable.checkpointIdList[itDBInfochapter.id].Cond_3 + "/" + setCompleteNum(3) + "]";
				if (PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_3 == 0)
				{
					startTextList[2].color = GameColor.getColor(colorType.Red);
					startImageList[2].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
				}
				else
				{
					startTextList[2].color = GameColor.getColor(colorType.Blue);
					startImageList[2].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
				}
			}
			else
			{
				startTextList[2].text = itDBInfochapter.starWord3 + "[0/" + setCompleteNum(3) + "]";
				startTextList[2].color = GameColor.getColor(colorType.Red);
				startImageList[2].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
			}
		}
		// Uses the same strengNum test as enterButtonInit, so the icon is visible exactly when
		// pressing enter would close the panel instead of starting the level.
		if (PadGameVariable.strengNum > 0)
		{
			buttinIcon.gameObject.SetActive(value: false);
		}
		else
		{
			buttinIcon.gameObject.SetActive(value: true);
		}
	}

	/// <summary>
	/// Targets are read from the chapter passed to init. The star string holds '|'-separated entries of '#'-separated ints. Field 0
	/// is the star type and field 2 is the target. For example, "2#7#5" gives 5 for type 2. Every
	/// entry needs at least three fields. Returns 0 when no entry matches the type.
	/// </summary>
	public int setCompleteNum(int type)
	{
		int num = 0;
		string[] array = UtilTools.splitStrs(myDBInfochapter.star, '|', StringSplitOptions.RemoveEmptyEntries);
		foreach (string src in array)
		{
			int[] array2 = UtilTools.splitInts(src, '#', StringSplitOptions.RemoveEmptyEntries);
			// The first entry whose field 0 equals the type wins; the three checks together cover
			// only types 1 to 3, so any other type scans the whole string and returns 0.
			int num2 = array2[0];
			int num3 = array2[2];
			if (type == 1 && num2 == type)
			{
				return num3;
			}
			if (type == 2 && num2 == type)
			{
				return num3;
			}
			if (type == 3 && num2 == type)
			{
				return num3;
			}
		}
		return num;
	}

	public void rewardInit(DBInfochapter itDBInfochapter)
	{
		// Field 1 of the '#'-separated reward string is the DBStoryprice id, e.g. "4#12" looks up
		// entry 12; the string needs at least two fields.
		int[] array = UtilTools.splitInts(itDBInfochapter.reward, '#', StringSplitOptions.RemoveEmptyEntries);
		DBStoryprice dBStoryprice = DBStoryprice.Get(array[1]);
		// Every pooled item is hidden first, so items left over from a chapter with more rewards
		// stay hidden.
		for (int i = 0; i < priceTypeListGame.Count; i++)
		{
			priceTypeListGame[i].SetActive(value: false);
		}
		// priceType holds '|'-separated "a#b" pairs passed straight to rewardItem.init, e.g.
		// "1#100|2#5" fills two slots with init(1, 100) and init(2, 5).
		string[] array2 = UtilTools.splitStrs(dBStoryprice.priceType, '|', StringSplitOptions.RemoveEmptyEntries);
		int num = 0;
		for (int j = 0; j < array2.Length; j++)
		{
			int[] array3 = UtilTools.splitInts(array2[j], '#', StringSplitOptions.RemoveEmptyEntries);
			int num2 = array3[0];
			int num3 = array3[1];
			GameObject gameObject = null;
			// num counts filled slots; once it reaches the pool size, a new "ui/rewardItem" prefab
			// is created and added to the pool so later calls reuse it.
			if (num < priceTypeListGame.Count)
			{
				gameObject = priceTypeListGame[num];
			}
			else
			{
				gameObject = GameAuxiliary.getPlayerfab("ui/rewardItem");
				gameObject.name = "rewardItem";
				priceTypeListGame.Add(gameObject);
			}
			// After reparenting, scale is reset to 1 and local position to the origin.
			gameObject.transform.SetParent(priceTypeListParent.transform);
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
			gameObject.SetActive(value: true);
			gameObject.GetComponent<rewardItem>().init(num2, num3);
			num++;
		}
	}

	public void enterButtonInit()
	{
		if (PadGameVariable.strengNum > 0)
		{
			// checkpointId must be set before the level scene loads, since later code reads it.
			PadGameVariable.checkpointId = myDBInfochapter.id;
			// The entry is recorded before the scene load starts.
			EnterThe(myDBInfochapter.id);
			SoundManager.Instance.stopGaudio();
			sendarmyOpenArea(myDBInfochapter.id);
			Log.log("进入关卡" + PadGameVariable.checkpointId);
			SdkManager.Instance.CountUmeng(3);
			BriraTroHelper.instance.SceneLoading("gameInit", 1);
			// The novice flags are set before sendSaveLoaclNov, so the data it serializes already
			// includes them.
			padnovice.setCompleteNoviceData_2(1);
			padnovice.setCompleteNoviceData_2(2);
			sendSaveLoaclNov();
		}
		else
		{
			// Without enough strengNum the panel hides itself and, if a checkpoint instance
			// exists, asks it to show its strength view.
			selfButtonInit();
			if (checkpoint._instance != null)
			{
				checkpoint._instance.setStrengthEnterViewShow(isShow: true);
			}
		}
	}

	public void setstatNumGameListShow(bool isShow, bool isShow_2, bool isShow_3)
	{
		statNumGameList[0].SetActive(isShow);
		statNumGameList[1].SetActive(isShow_2);
		statNumGameList[2].SetActive(isShow_3);
	}

	public void selfButtonInit()
	{
		// Unity's == also catches a destroyed object, so a destroyed panel neither hides nor plays
		// the click sound.
		if (base.gameObject != null)
		{
			base.gameObject.SetActive(value: false);
			SoundManager.Instance.PlayAudioEffect(1);
		}
	}

	/// <summary>
	/// Two passes report counters to SdkManager: the id chain sends fixed event numbers for listed
	/// chapter ids and calls addEnterThe, then the range checks add one shared event per group of
	/// six ids from 91019 to 91060. For example, 91024 sends 199 in the first pass and 278 in the
	/// second, while 91020 skips the first pass, records no entry count and sends only 278. Ids
	/// below 91019 never match a range.
	/// </summary>
	public void EnterThe(int id)
	{
		if (id == 91001)
		{
			addEnterThe(id);
			SdkManager.Instance.CountUmeng_2(91);
			SdkManager.Instance.CountUmeng(91);
		}
		else if (id == 91002)
		{
			SdkManager.Instance.CountUmeng_2(9);
			SdkManager.Instance.CountUmeng(9);
			SdkManager.Instance.CountUmeng_2(92);
			SdkManager.Instance.CountUmeng(92);
			addEnterThe(id);
		}
		else if (id == 91003)
		{
			SdkManager.Instance.CountUmeng_2(12);
			SdkManager.Instance.CountUmeng(12);
			SdkManager.Instance.CountUmeng_2(93);
			SdkManager.Instance.CountUmeng(93);
			addEnterThe(id);
		}
		else if (id == 91004)
		{
			SdkManager.Instance.CountUmeng(15);
			SdkManager.Instance.CountUmeng(94);
			addEnterThe(id);
		}
		else if (id == 91005)
		{
			SdkManager.Instance.CountUmeng_2(18);
			SdkManager.Instance.CountUmeng(18);
			SdkManager.Instance.CountUmeng_2(95);
			SdkManager.Instance.CountUmeng(95);
			addEnterThe(id);
		}
		else if (id == 91006)
		{
			SdkManager.Instance.CountUmeng_2(21);
			SdkManager.Instance.CountUmeng(21);
			SdkManager.Instance.CountUmeng_2(96);
			SdkManager.Instance.CountUmeng(96);
			addEnterThe(id);
		}
		else if (id == 91007)
		{
			SdkManager.Instance.CountUmeng_2(51);
			SdkManager.Instance.CountUmeng(51);
			SdkManager.Instance.CountUmeng_2(97);
			SdkManager.Instance.CountUmeng(97);
			addEnterThe(id);
		}
		else if (id == 91008)
		{
			SdkManager.Instance.CountUmeng_2(53);
			SdkManager.Instance.CountUmeng(53);
			SdkManager.Instance.CountUmeng_2(98);
			SdkManager.Instance.CountUmeng(98);
			addEnterThe(id);
		}
		else if (id == 91009)
		{
			SdkManager.Instance.CountUmeng_2(55);
			SdkManager.Instance.CountUmeng(55);
			SdkManager.Instance.CountUmeng_2(99);
			SdkManager.Instance.CountUmeng(99);
			addEnterThe(id);
		}
		else if (id == 91010)
		{
			SdkManager.Instance.CountUmeng_2(57);
			SdkManager.Instance.CountUmeng(57);
			SdkManager.Instance.CountUmeng_2(100);
			SdkManager.Instance.CountUmeng(100);
			addEnterThe(id);
		}
		else if (id == 91011)
		{
			SdkManager.Instance.CountUmeng_2(59);
			SdkManager.Instance.CountUmeng(59);
			SdkManager.Instance.CountUmeng_2(101);
			SdkManager.Instance.CountUmeng(101);
			addEnterThe(id);
		}
		else if (id == 91012)
		{
			SdkManager.Instance.CountUmeng_2(61);
			SdkManager.Instance.CountUmeng(61);
			SdkManager.Instance.CountUmeng_2(102);
			SdkManager.Instance.CountUmeng(102);
			addEnterThe(id);
		}
		else if (id == 91013)
		{
			SdkManager.Instance.CountUmeng_2(63);
			SdkManager.Instance.CountUmeng(63);
			SdkManager.Instance.CountUmeng_2(103);
			SdkManager.Instance.CountUmeng(103);
			addEnterThe(id);
		}
		else if (id == 91014)
		{
			SdkManager.Instance.CountUmeng_2(65);
			SdkManager.Instance.CountUmeng(65);
			SdkManager.Instance.CountUmeng_2(104);
			SdkManager.Instance.CountUmeng(104);
			addEnterThe(id);
		}
		else if (id == 91015)
		{
			SdkManager.Instance.CountUmeng_2(67);
			SdkManager.Instance.CountUmeng(67);
			SdkManager.Instance.CountUmeng_2(105);
			SdkManager.Instance.CountUmeng(105);
			addEnterThe(id);
		}
		else if (id == 91016)
		{
			SdkManager.Instance.CountUmeng_2(69);
			SdkManager.Instance.CountUmeng(69);
			SdkManager.Instance.CountUmeng_2(106);
			SdkManager.Instance.CountUmeng(106);
			addEnterThe(id);
		}
		else if (id == 91017)
		{
			SdkManager.Instance.CountUmeng_2(71);
			SdkManager.Instance.CountUmeng(71);
			SdkManager.Instance.CountUmeng_2(107);
			SdkManager.Instance.CountUmeng(107);
			addEnterThe(id);
		}
		else if (id == 91018)
		{
			SdkManager.Instance.CountUmeng_2(73);
			SdkManager.Instance.CountUmeng(73);
			SdkManager.Instance.CountUmeng_2(108);
			SdkManager.Instance.CountUmeng(108);
			addEnterThe(id);
		}
		else if (id == 91019)
		{
			SdkManager.Instance.CountUmeng_2(194);
			SdkManager.Instance.CountUmeng(194);
			addEnterThe(id);
		}
		else if (id == 91024)
		{
			SdkManager.Instance.CountUmeng_2(199);
			SdkManager.Instance.CountUmeng(199);
			addEnterThe(id);
		}
		else if (id == 91030)
		{
			SdkManager.Instance.CountUmeng_2(205);
			SdkManager.Instance.CountUmeng(205);
			addEnterThe(id);
		}
		else if (id == 91036)
		{
			SdkManager.Instance.CountUmeng_2(211);
			SdkManager.Instance.CountUmeng(211);
			addEnterThe(id);
		}
		else if (id == 91042)
		{
			SdkManager.Instance.CountUmeng_2(217);
			SdkManager.Instance.CountUmeng(217);
			addEnterThe(id);
		}
		else if (id == 91048)
		{
			SdkManager.Instance.CountUmeng_2(223);
			SdkManager.Instance.CountUmeng(223);
			addEnterThe(id);
		}
		else if (id == 91054)
		{
			SdkManager.Instance.CountUmeng_2(229);
			SdkManager.Instance.CountUmeng(229);
			addEnterThe(id);
		}
		else if (id == 91060)
		{
			SdkManager.Instance.CountUmeng_2(235);
			SdkManager.Instance.CountUmeng(235);
			addEnterThe(id);
		}
		if (id >= 91019 && id <= 91024)
		{
			SdkManager.Instance.CountUmeng_2(278);
			SdkManager.Instance.CountUmeng(278);
			return;
		}
		if (id >= 91025 && id <= 91030)
		{
			SdkManager.Instance.CountUmeng_2(279);
			SdkManager.Instance.CountUmeng(279);
			return;
		}
		if (id >= 91031 && id <= 91036)
		{
			SdkManager.Instance.CountUmeng_2(280);
			SdkManager.Instance.CountUmeng(280);
			return;
		}
		if (id >= 91037 && id <= 91042)
		{
			SdkManager.Instance.CountUmeng_2(281);
			SdkManager.Instance.CountUmeng(281);
			return;
		}
		if (id >= 91043 && id <= 91048)
		{
			SdkManager.Instance.CountUmeng_2(282);
			SdkManager.Instance.CountUmeng(282);
			return;
		}
		if (id >= 91049 && id <= 91054)
		{
			SdkManager.Instance.CountUmeng_2(283);
			SdkManager.Instance.CountUmeng(283);
			return;
		}
		if (id >= 91055 && id <= 91060)
		{
			SdkManager.Instance.CountUmeng_2(284);
			SdkManager.Instance.CountUmeng(284);
		}
	}

	public void addEnterThe(int id)
	{
		// Counts entries per chapter id, starting at 1 on the first entry; the whole dictionary,
		// serialized by padGameData.saveCheckpointEnterList, is then sent under the key
		// "checkpointEnterList".
		if (PadGameVariable.checkpointEnterList.ContainsKey(id))
		{
			PadGameVariable.checkpointEnterList[id] += 1;
		}
		else
		{
			PadGameVariable.checkpointEnterList.Add(id, 1);
		}
		JsonCommand jsonCommand = new JsonCommand("army.armyUserDataSave");
		jsonCommand.appendParam("userId", PadGameVariable.userId);
		jsonCommand.appendParam("keySet", "checkpointEnterList");
		jsonCommand.appendParam("valueSet", padGameData.saveCheckpointEnterList());
		GameAuxiliary.sendDataWait(jsonCommand, armyUserDataSave_BlackCall);
	}

	/// <summary>
	/// Logs only on success and returns the success flag; a failed save is not retried here.
	/// </summary>
	public bool armyUserDataSave_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.log("GetRemainTime_BlackCall");
		}
		return data.isSuccess();
	}

	public void sendSaveLoaclNov()
	{
		// Sends the string from padnovice.saveLocalNoviceData under the key "noviceDataStr", using
		// the same save command as addEnterThe.
		JsonCommand jsonCommand = new JsonCommand("army.armyUserDataSave");
		jsonCommand.appendParam("userId", PadGameVariable.userId);
		jsonCommand.appendParam("keySet", "noviceDataStr");
		jsonCommand.appendParam("valueSet", padnovice.saveLocalNoviceData());
		GameAuxiliary.sendDataWait(jsonCommand, armyUserDataSave_NovBlackCall);
	}

	public bool armyUserDataSave_NovBlackCall(ReceiveData data)
	{
		// Same handling as armyUserDataSave_BlackCall, including its log message.
		if (data.isSuccess())
		{
			Log.log("GetRemainTime_BlackCall");
		}
		return data.isSuccess();
	}

	public void sendarmyOpenArea(int id)
	{
		// Reports the entered chapter id as areaId, with PadGameVariable.logintday as loginDate.
		JsonCommand jsonCommand = new JsonCommand("army.armyOpenArea");
		jsonCommand.appendParam("userId", PadGameVariable.userId);
		jsonCommand.appendParam("areaId", id);
		jsonCommand.appendParam("loginDate", PadGameVariable.logintday);
		GameAuxiliary.sendDataWait(jsonCommand, sendarmyOpenAreaBlackCall);
	}

	public bool sendarmyOpenAreaBlackCall(ReceiveData data)
	{
		// Logs only on success and hands the success flag back to sendDataWait.
		if (data.isSuccess())
		{
			Log.log("sendarmyOpenAreaBlackCall");
		}
		return data.isSuccess();
	}
}
