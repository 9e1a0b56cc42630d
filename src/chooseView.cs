/*
 * Drives a four-tab menu screen. Each toggle shows one panel of chooseGameList and sets the title;
 * if the matching guide step is active, it also completes the step, saves guide progress to the
 * server and hides the guide bubble. Start wires the toggles, fills the strength and gold labels,
 * and registers a per-tick countdown with InvokeManager that OnDisable removes. Which tabs and
 * guide hints appear depends on PadGameVariable.checkpointIdList. Star totals for the current
 * chapter label feed the medal counter and reward prompt, while strengthen costs decide the
 * upgrade prompt.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using WW;
using System.Collections.Generic;
using LitJson;
using System.Linq;
using System;

public class chooseView : MonoBehaviour{
	 
	/// <summary>
	/// Set in Awake, so the most recently awakened instance is the one held here.
	/// </summary>
	public static chooseView _instance;
	
	public Toggle toggle_1;
	public Toggle toggle_2;
	public Toggle toggle_3;
	public Toggle toggle_4;
	
	/// <summary>
	/// Panels for tabs 1 to 4 at indexes 0 to 3; chooseGameShow reads all four indexes, so the list
	/// needs at least four entries, though entries may be null.
	/// </summary>
	public List<GameObject> chooseGameList;


	public Text chapterTitle;

	public Text strengthLabel;

	public Button medalButton;  //勋章按钮
	public Image medalIcon;     //勋章图标
	public Text medalText;      //勋章数量文本
	public GameObject medalrewardGame;
	
	public GameObject itGoldGame;
	public Image goldIcon;
	public Text goldNumText;




	public GameObject tiliGame;
	 
	public Text daojishi; //倒计时
	   
	
	/// <summary>
	/// Handle from InvokeManager.addTimeCount, kept so OnDisable can stop goUpdate.
	/// </summary>
	private int checkIndex;


	public Image promptShow;


	public Image upgradePrompt;

	public GameObject itprivacyParent;
	
	public GameObject itprivacyGame;

	/// <summary>
	/// Stays null when strength is full, and goUpdate then leaves daojishi untouched.
	/// </summary>
	private WW.TimeCount timeCount;



	public GameObject noviceViewGame;
		

	private void Awake() {
		_instance = this;
	}
	
	// Start is called before the first frame update
	void Start()
    {
		
		SoundManager.Instance.PlayBGaudio(26);
		
		setTime();
		// setTime runs before goUpdate is registered, so the first tick already has a countdown
		// when strength is not full.
		checkIndex = InvokeManager.addTimeCount(goUpdate, 1, InvokeManager.FOREVER);


		if (medalButton != null) {
			medalButton.onClick.AddListener(medalButtonInit);
		}

		setStrengthNum();
		setGoldNum();

		// Tab 1 is the default panel; toggle states are not set here, so they come from the scene.
		chooseGameShow(true, false, false, false);


		toggle_1.onValueChanged.AddListener(toggle_Init_1);
		
		toggle_2.onValueChanged.AddListener(toggle_Init_2);
		
		toggle_3.onValueChanged.AddListener(toggle_Init_3);
		
		toggle_4.onValueChanged.AddListener(toggle_Init_4);



		upgradeOpen();

		isNovice();


		upgradePromptShow();


		// One-shot flag, cleared first so it applies once. The handler is called directly to show
		// tab 2, then setToggleTrue syncs the toggles; since listeners are already attached,
		// changing isOn can fire the handlers again.
		if (PadGameVariable.isUpstrengView) {
			PadGameVariable.isUpstrengView = false;
			
			toggle_Init_2(true);
			setToggleTrue(false, true, false, false);
		}

	}


	/// <summary>
	/// The argument is not read, so any value change on toggle_1 shows panel 1. If guide step 16 is
	/// in state 1, it is completed, saved and the bubble hidden; store 6 plays only once, guarded
	/// by the stored flag ischapte6.
	/// </summary>
	void toggle_Init_1(bool arg0) {
		chooseGameShow(true, false, false, false);

		if (padnovice.havaNoviceType(16) == 1 && padnovice.havaNoviceType(16) != 2) {
			padnovice.setCompleteNoviceData_2(16);
			sendSaveLoaclNov();
			closeNovice();

			if (!WW.padGameData.GetStoreInfo("ischapte6")) {
				BriraTroHelper.Instance.PlayStore(6, 0);
				WW.padGameData.SetStoreInfo("ischapte6", 1);
			}
		}
	}
	
	
	/// <summary>
	/// Step 13 is opened before the save, so the saved guide data already includes the next step.
	/// </summary>
	void toggle_Init_2(bool arg0) {
		chooseGameShow(false, true, false, false);
		
		if (padnovice.havaNoviceType(12) == 1 && padnovice.havaNoviceType(12) != 2) {
			
			padnovice.setCompleteNoviceData_2(12);
			padnovice.openCompleteNoviceData(13);
			sendSaveLoaclNov();
			closeNovice();
		}
	}
	
	
	/// <summary>
	/// Step 10 leads to step 11 through openCompleteNoviceData_2 instead of openCompleteNoviceData.
	/// </summary>
	void toggle_Init_3(bool arg0) {
		chooseGameShow(false, false, true, false);
		
		if (padnovice.havaNoviceType(10) == 1 && padnovice.havaNoviceType(10) != 2) {
			padnovice.setCompleteNoviceData_2(10);
			padnovice.openCompleteNoviceData_2(11);
			sendSaveLoaclNov();
			closeNovice();
		}
	}
	
	
	/// <summary>
	/// Step 14 opens step 15, and choukaViewCon.isNovice runs after the save so its bubble for step
	/// 15 can appear; without a choukaViewCon in the scene that part is skipped.
	/// </summary>
	void toggle_Init_4(bool arg0) {
		chooseGameShow(false, false, false, true);
		
		if (padnovice.havaNoviceType(14) == 1 && padnovice.havaNoviceType(14) != 2) {
			padnovice.setCompleteNoviceData_2(14);
			padnovice.openCompleteNoviceData(15);
			sendSaveLoaclNov();
			
			choukaViewCon itchoukaViewCon = FindObjectOfType<choukaViewCon>();
			if (itchoukaViewCon != null) {
				itchoukaViewCon.isNovice();
			}
			
			closeNovice();
		}
	}
	
	
	
	/// <summary>
	/// Tabs 2 and 4 are visible only when the checkpoint id held in config entry 22 or 23 is a key
	/// of checkpointIdList; int.Parse throws if the config value is not an integer.
	/// </summary>
	public void upgradeOpen() {
		if (PadGameVariable.checkpointIdList.ContainsKey(int.Parse(DBPadconfig.Get(22).values))) {
			toggle_2.gameObject.SetActive(true);
		} else {
			toggle_2.gameObject.SetActive(false);
		}
		
		if (PadGameVariable.checkpointIdList.ContainsKey(int.Parse(DBPadconfig.Get(23).values))) {
			toggle_4.gameObject.SetActive(true);
		} else {
			toggle_4.gameObject.SetActive(false);
		}
	}

	
	
	
	
	/// <summary>
	/// Each non-null panel is set to its flag, and every shown panel plays effect 1 and sets the
	/// title, so with several flags true the last title stays. All false hides every panel and
	/// keeps the title.
	/// </summary>
	public void chooseGameShow(bool isShow_1, bool isShow_2, bool isShow_3, bool isShow_4) {
		if (chooseGameList[0] != null) {

			chooseGameList[0].SetActive(isShow_1);
			
			if (isShow_1) {
				SoundManager.Instance.PlayAudioEffect(1);
				setTitleText(1);
			}
		}

		if (chooseGameList[1] != null) {

			chooseGameList[1].SetActive(isShow_2);
			
			if (isShow_2) {
				SoundManager.Instance.PlayAudioEffect(1);
				setTitleText(2);
			}
		}

		if (chooseGameList[2] != null) {

			chooseGameList[2].SetActive(isShow_3);
			
			if (isShow_3) {
				SoundManager.Instance.PlayAudioEffect(1);
				setTitleText(3);
			}
		}

		
		
		if (chooseGameList[3] != null) {

			chooseGameList[3].SetActive(isShow_4);
			
			if (isShow_4) {
				SoundManager.Instance.PlayAudioEffect(1);
				setTitleText(4);
			}
		}


	}

	
	/// <summary>
	/// Assigning isOn raises onValueChanged on toggles whose state changes, which runs the toggle
	/// handlers.
	/// </summary>
	public void setToggleTrue(bool isShow_1, bool isShow_2, bool isShow_3, bool isShow_4) {
		
		toggle_1.isOn = isShow_1;
		toggle_2.isOn = isShow_2;
		toggle_3.isOn = isShow_3;
		toggle_4.isOn = isShow_4;
	}
	

	
	
	/// <summary>
	/// Tabs 1, 3 and 4 use fixed literals, tab 2 uses translated string 36; any other type leaves
	/// the title unchanged.
	/// </summary>
	public void setTitleText(int type) {		
		if (type == 1) {
			chapterTitle.text = "章节";
		} else if (type == 2) {
			chapterTitle.text = GameMoreLanguage.getTranslationStrId(36);
		} else if (type == 3) {
			chapterTitle.text = "队伍";
		} else if (type == 4) {
			chapterTitle.text = "抽奖";
		}
	}



	public void setStrengthNum() {
		// Maximum is the raw text of config entry 18, e.g. 7/30.
		strengthLabel.text = PadGameVariable.strengNum + "/" + DBPadconfig.Get(18).values;
	}

	public void setGoldNum() {
		goldNumText.text = PadGameVariable.gold.ToString();
	}

	//勋章按钮
	public void medalButtonInit(){
		Log.log("点击勋章按钮");
		SoundManager.Instance.PlayAudioEffect(1);
		// The panel is activated before init is called with the current chapter label.
		setMedalrewardGame(true);
	
		medalreward script = medalrewardGame.GetComponent<medalreward>();
		if (script != null) {
			script.init(PadGameVariable.theLabelNum);
		}
	}
	
	public void setMedalrewardGame(bool isShow) {
		medalrewardGame.SetActive(isShow);
	}
	
	
	
	/// <summary>
	/// Peak scale of the gold icon's ping-pong shake.
	/// </summary>
	protected readonly Vector3 iconShakeScale = new Vector3(1.2f, 1.2f, 1.2f);
	public void setchapterXunZhangNum() {
		// Stars earned in the current label over the next medal threshold; the reward prompt is
		// refreshed afterwards.
		medalText.text = xunZhangNum() + "/" + getNextMedalNum(xunZhangNum());
		
		jiangPromptShow();
	}
	
	//当前勋章个数
	private int xunZhangNum() {
		List<DBInfochapter> chapterList = DBInfochapter.Get();
		int minNum = 0;
		int num = 0;
		
		// The window covers list positions theLabelNum*6 to theLabelNum*6+5, six entries; for
		// theLabelNum 1 that is positions 6 to 11. Stages absent from checkpointIdList add
		// nothing, while each present one adds its three star values.
		minNum = PadGameVariable.theLabelNum * 6 + 6;//最小数据
		int itIndex = 0;
		int addNum = 0;
		foreach (var data in chapterList) {
			if (itIndex > minNum - 6 - 1 && itIndex < minNum) {
				if (PadGameVariable.checkpointIdList.ContainsKey(data.id)) {
					int itnum = PadGameVariable.checkpointIdList[data.id].Star_1 +
					            PadGameVariable.checkpointIdList[data.id].Star_2 +
					            PadGameVariable.checkpointIdList[data.id].Star_3;

					num += itnum;
				}
				
				addNum++;
			}
			itIndex++;
		}
		return num;
	}
	
	
	//下一个勋章个数
	public int getNextMedalNum(int num) {
		List<DBChapterPrice> itDBChapterPriceList = DBChapterPrice.Get();
		
		
		int num_2 = 0;
		
		// Default threshold is the entry with id theLabelNum*3+1, e.g. id 4 for theLabelNum 1,
		// used while no medal of this chapter has been received.
		num_2 = DBChapterPrice.Get(PadGameVariable.theLabelNum * 3 + 1).starLevel;

		int itnum = 0;
		for (int i = 0; i < itDBChapterPriceList.Count; i++) {
			// Each received medal of chapter theLabelNum+1, in list order, moves the threshold to
			// the following list entry's starLevel for the first two; from the third on, the
			// entry's own starLevel is used. The result therefore depends on list order.
			if (PadGameVariable.theLabelNum + 1 == itDBChapterPriceList[i].chapter && PadGameVariable.haveToreceiveMedal.ContainsKey(itDBChapterPriceList[i].id)) {
				
				itnum++;
				if (itnum < 3) {
					num_2 = itDBChapterPriceList[i+1].starLevel;
					Log.log("itDBChapterPriceList[i + 1].starLevel" + num_2 + "====" + itDBChapterPriceList[i+1].id);
				} else {
					num_2 = itDBChapterPriceList[i].starLevel;
					Log.log("itDBChapterPriceList[i].starLevel" + num_2);
				}
				
			}
		}
		
		
		return num_2;
	}
	
	//金币数量领取
	public void goldNumToObtain(GameObject itgame, int goldNum) {

		float time = 0.5f;
		
		Vector3 pos = goldIcon.transform.position;
		
		// e.g. 2500 gold gives 7 icons.
		int itnum = CaculateResCount2IconNum(goldNum);
		
		
		// Gold is added before any animation, so later reads see the new total while the label
		// still counts up.
		PadGameVariable.gold += goldNum;
		
		for (int i = 0; i < itnum; i++) {
			
			// Each pooled icon starts at the source with a random offset (x 0 to 29, y 20 to 99,
			// since integer Range excludes the maximum), flies to the gold icon in 0.5 s and is
			// destroyed on arrival.
			GameObject item = dianPrefabPool.GetInstance().GetObj("trick/flyGold");
			item.transform.SetParent(itGoldGame.transform);
			
			item.transform.position = itgame.transform.position;
			
			Vector3 localPos = item.transform.localPosition;
			int x = UnityEngine.Random.Range(20, 100);
			int y = UnityEngine.Random.Range(0, 30);
			
			localPos.x += y;
			localPos.y += x;
			
			item.transform.localPosition = localPos;
			
			iTween.MoveTo(item, iTween.Hash("time", time, "position", pos, "easetype", iTween.EaseType.easeInOutCubic));
			
			DTime.ExecuteAfterSeconds(time, () => { Destroy(item); });
		}


		// On arrival the icon shakes and the label counts up in ten steps 0.1 s apart; e.g. gold
		// 500 plus 200 shows 520, 540 … 700. surplusNum is read when this callback runs, and cishu
		// is shared by the ten closures, so each step adds one more tenth.
		DTime.ExecuteAfterSeconds(time, () => {
			StartToShake();
			
			
			int surplusNum = PadGameVariable.gold - goldNum;
			
			float num;
			
			num = goldNum / 10f;
			
			
			int cishu = 0;
			
			for (int i = 0; i < 10; i++) {
				DTime.ExecuteAfterSeconds(0.1f * i, () => {
					cishu++;
					goldNumText.text = (surplusNum + num * cishu).ToString("F0");
				});
			}
		});
		
		
		
		// At 1 s the tip appears, the label is set to the exact total, which covers any rounding
		// from F0, and the shake stops.
		DTime.ExecuteAfterSeconds(time + 0.5f, () => {
			UGUIUtilTips.showTips("gold+" + goldNum, true);
			
			setGoldNum();
			
			StopShaking();
		});
	}

	//塑料领取
	public void goldNumToObtain_shuliao(GameObject itgame, int goldNum) {

		float time = 0.5f;


		// Plastic icons fly toward the upgrade tab; the caller adds goldNum to shuliao.
		Vector3 pos = toggle_2.gameObject.transform.position;

		int itnum = CaculateResCount2IconNum(goldNum);
		
		
		for (int i = 0; i < itnum; i++) {
			
			GameObject item = dianPrefabPool.GetInstance().GetObj("trick/flySuliang");
			item.transform.SetParent(itGoldGame.transform);
			
			
			// Scale is reset to 1 after reparenting.
			item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
			
			item.transform.position = itgame.transform.position;
			
			Vector3 localPos = item.transform.localPosition;
	
			int x = UnityEngine.Random.Range(20, 100);
			int y = UnityEngine.Random.Range(0, 30);
			
			localPos.x += y;
			localPos.y += x;
			
			item.transform.localPosition = localPos;
			
			iTween.MoveTo(item, iTween.Hash("time", time, "position", pos, "easetype", iTween.EaseType.easeInOutCubic));
			
			DTime.ExecuteAfterSeconds(time, () => { Destroy(item); });
		}

		
		// Only the tip is shown; no counter or label changes here.
		DTime.ExecuteAfterSeconds(time + 0.5f, () => { 
			
			UGUIUtilTips.showTips("plastic+" + goldNum, true);
			
		});
	}



	//抖动图标
	public void StartToShake()
	{
		if(null != goldIcon)
		{
			goldIcon.gameObject.transform.localScale = Vector3.one;
			// Tweens from scale 1 to 1.2 over 0.07 s; PingPong keeps it bouncing until StopShaking
			// disables the tweener and resets the scale.
			TweenScale scale = TweenScale.Begin(goldIcon.gameObject, 0.07f, iconShakeScale);
			scale.style = UITweener.Style.PingPong;
			scale.SetStartToCurrentValue();
			scale.ResetToBeginning();
			scale.PlayForward();
		}
	}
	
	public void StopShaking()
	{
		if(null != goldIcon)
		{
			TweenScale scale = goldIcon.gameObject.GetComponent<TweenScale>();
			if(null != scale)
			{
				scale.enabled = false;
			}
			goldIcon.gameObject.transform.localScale = Vector3.one;
		}
	}
	
	//计算需要数量
	public static int CaculateResCount2IconNum(int count)
	{
		int num;
		// Below 10000, one icon per full 1000 is added to a base of 5 (2500 → 7, 9999 → 14). From
		// 10000, it is 15 plus one per full 10000, capped at 40 (10000 → 16, 250000 → 40).
		if (count < 10000) {
			num = 5 + count / 1000;
		} else {
			num = Mathf.Min(15 + count / 10000, 40);
		}
		return num;
	}


	//设置倒计时
	public void setTime() {
		int maxStrengthNumber = int.Parse(DBPadconfig.Get(18).values);

		// Config entry 19 times 60, minus strengthMgr.miaoTime, gives the countdown, so a
		// strengthMgr must exist in the scene. The strength group moves to y 19 beside the
		// countdown, or to y 45 without it.
		if (PadGameVariable.strengNum < maxStrengthNumber) {
			daojishi.gameObject.SetActive(true);
			
			long time = FindObjectOfType<strengthMgr>().miaoTime;
			
			long miaoNumber = long.Parse(DBPadconfig.Get(19).values) * 60;
		
			setTime(miaoNumber - time);


			tiliGame.GetComponent<RectTransform>().localPosition = new Vector3(tiliGame.GetComponent<RectTransform>().localPosition.x, 19 , 0);
		} else {
			daojishi.gameObject.SetActive(false);
			tiliGame.GetComponent<RectTransform>().localPosition = new Vector3(tiliGame.GetComponent<RectTransform>().localPosition.x, 45, 0);
		}

	}

	
	
	public void setTime(long times) {
		// Each call replaces the previous countdown.
		timeCount = new TimeCount(times, TIMECOUNT_TYPE.TC_T_REAL);
	}
	   
	private void goUpdate ()
	{
		if (daojishi != null && timeCount != null)
		{
			daojishi.text = timeCount.getLeftTimeString3();
       	
			// At zero or below, the text is pinned to 00:00 instead of the formatted string.
			if (timeCount.getMath4to5LeftTime <= 0)
			{
				daojishi.text = "00:00";
			}
		}   	    
	}
	   
	void OnDisable()
	{
		InvokeManager.removeTimeCount(checkIndex);
	} 
    
	
	//新手
	public void isNovice() {
		// Steps 10, 12, 14 and 16 are checked in that order and share noviceViewGame, so with
		// several active the last match sets position and text. Step 10 sits at x 238 when tab 2
		// is unlocked, else at 28.
		if (padnovice.havaNoviceType(10) == 1 && padnovice.havaNoviceType(10) != 2) {
			noviceViewGame.SetActive(true);
			
			if (PadGameVariable.checkpointIdList.ContainsKey(int.Parse(DBPadconfig.Get(22).values))) {
				noviceViewGame.GetComponent<RectTransform>().localPosition = new Vector3(238, -1131, 0);
			} else {
				noviceViewGame.GetComponent<RectTransform>().localPosition = new Vector3(28, -1131, 0);
			}
			

			noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(10).instru;
			
			noviceViewGame.transform.Find("Text").gameObject.GetComponent<RectTransform>().localPosition = new Vector3(32, 157 , 0);
		}

		// Steps 12 and 14 show only if their tab is unlocked, using the same checks as
		// upgradeOpen.
		if (padnovice.havaNoviceType(12) == 1 && padnovice.havaNoviceType(12) != 2) {
			
			if (PadGameVariable.checkpointIdList.ContainsKey(int.Parse(DBPadconfig.Get(22).values))) {
				
				noviceViewGame.SetActive(true);
				noviceViewGame.GetComponent<RectTransform>().localPosition = new Vector3(29, -1131, 0);
			
				noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(12).instru;
			}
		
		}
		
		if (padnovice.havaNoviceType(14) == 1 && padnovice.havaNoviceType(14) != 2) {

			if (PadGameVariable.checkpointIdList.ContainsKey(int.Parse(DBPadconfig.Get(23).values))) {
				noviceViewGame.SetActive(true);
				
				noviceViewGame.GetComponent<RectTransform>().localPosition = new Vector3(454, -1131, 0);
				noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(14).instru;
				noviceViewGame.transform.Find("Text").gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-65 , 157, 0);
			}
		}
		
		
		// The Text child keeps whatever offset it last had, since only steps 10 and 14 move it.
		if (padnovice.havaNoviceType(16) == 1 && padnovice.havaNoviceType(16) != 2) {
			noviceViewGame.SetActive(true);
			
			noviceViewGame.GetComponent<RectTransform>().localPosition = new Vector3(-194, -1131, 0);
			noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(16).instru;
		}
	}

	public void closeNovice() {
		noviceViewGame.SetActive(false);
	}




	public void sendSaveLoaclNov() {
		// Sends the full state from padnovice.saveLocalNoviceData under key noviceDataStr; the
		// reply goes to armyUserDataSave_NovBlackCall.
		JsonCommand command = new JsonCommand("army.armyUserDataSave");
		command.appendParam("userId", PadGameVariable.userId);
		command.appendParam("keySet", "noviceDataStr");
		command.appendParam("valueSet", padnovice.saveLocalNoviceData());
		GameAuxiliary.sendDataWait(command, armyUserDataSave_NovBlackCall);
	}
	
	
	public bool armyUserDataSave_NovBlackCall(ReceiveData data) {
		// Logs only on success; the return value passes the success flag back.
		if (data.isSuccess()) {
			Log.log("GetRemainTime_BlackCall");
		}
		
		return data.isSuccess();
	}

	
	
	
	public void jiangPromptShow() {
		
		Log.log("显示领取奖励提示" + PadGameVariable.theLabelNum);
		promptShow.gameObject.SetActive(false);
		
		// Shown when any unreceived medal of chapter theLabelNum+1 has a starLevel at or below the
		// stars earned, e.g. 9 stars against 6, 12 and 18 with none received.
		int itSurplusNum = dangqiagXunZhangNum(PadGameVariable.theLabelNum);
		
		foreach (var data in DBChapterPrice.Get()) {
			if (PadGameVariable.theLabelNum + 1 == data.chapter) {
				if (!PadGameVariable.haveToreceiveMedal.ContainsKey(data.id)) {
					if (itSurplusNum >= data.starLevel) {
						promptShow.gameObject.SetActive(true);
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Same six-entry window and star sum as xunZhangNum, but for the label passed in.
	/// </summary>
	public int dangqiagXunZhangNum(int theLabelNum) {
		List<DBInfochapter> chapterList = DBInfochapter.Get();
		int minNum = 0;
		minNum = theLabelNum * 6 + 6;//最小数据
		int itIndex = 0;
		int num = 0;
		foreach (var data in chapterList) {
			if (itIndex > minNum - 6 - 1 && itIndex < minNum) {
				if (PadGameVariable.checkpointIdList.ContainsKey(data.id)) {
					int itnum = PadGameVariable.checkpointIdList[data.id].Star_1 +
					            PadGameVariable.checkpointIdList[data.id].Star_2 +
					            PadGameVariable.checkpointIdList[data.id].Star_3;
					
					num += itnum;
				}
				
			}
			itIndex++;
			
		}
		
		return num;
	}	
	
	
	
	
	//英雄阵可升级优先显示
	public void upgradePromptShow() {
		// Shown on the first hero that has a next level and can afford the strengthen cost for its
		// arms and current level; the loop stops there.
		upgradePrompt.gameObject.SetActive(false);


		foreach (var data in PadGameVariable.heroDataList.Values) {
			if (padGameSet.hero_att(data.Id, data.Level + 1) != null) {
				DBStrengthen itDBStrengthen = padGameSet.hero_streng(DBInfocardnew.Get(data.Id).arms, data.Level);
				
				if(goldNumBool(itDBStrengthen)){
					upgradePrompt.gameObject.SetActive(true);
					return;
				}
			}
		}
	}

	//判断金币塑料数量是否足够
	public bool goldNumBool(DBStrengthen itDBStrengthen) {
		// Cost type 1 is checked against shuliao and type 2 against gold; a type missing from the
		// cost counts as 0 and always passes.
		if (numType(itDBStrengthen, 1) <= PadGameVariable.shuliao && numType(itDBStrengthen, 2) <= PadGameVariable.gold) {
			return true;
		}
		return false;
	}


	public int numType(DBStrengthen itDBStrengthen, int _type) {
		// cost holds type#amount pairs separated by '|'; the first pair of the wanted type wins,
		// e.g. 1#50|2#300 gives 50 for type 1 and 300 for type 2.
		foreach (var str in UtilTools.splitStrs(itDBStrengthen.cost, '|', StringSplitOptions.RemoveEmptyEntries)) {
			int[] ints = UtilTools.splitInts(str, '#', StringSplitOptions.RemoveEmptyEntries);
			var itype = ints[0];
			var num = ints[1];

			if (itype == _type) {
				return num;
			}
		}
		return 0;
	}

	public void privacyShow() {
		// Created on first call and reused; every call reparents it and resets position and scale.
		if (itprivacyGame == null) {
			itprivacyGame = GameAuxiliary.getPlayerfab("UIPrefab/privacy");
		}
		
		itprivacyGame.SetActive(true);
		
		itprivacyGame.transform.SetParent(itprivacyParent.transform);
		
		itprivacyGame.transform.localPosition = new Vector3(0, 0, 0);
		
		itprivacyGame.transform.localScale = new Vector3(1, 1, 1);
		
		// Finds the first active privacy component in the scene and initialises it with argument
		// 2.
		privacy itprivacy = FindObjectOfType<privacy>();
		if (itprivacy != null) {
			itprivacy.init(2);
		}
	}
	
}
