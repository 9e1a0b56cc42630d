/*
 * Drives the battle screen's HUD as a scene-wide singleton. It sums the player units' health into
 * a shared bar, shows floating numbers and Spine effects when health falls or rises, and compares
 * each type's energy with its skill cost to light indicators and fill head images. Match results
 * enter through addEliminateDataList, which after 0.4 s either heals (type 6) or shows one
 * floating damage label per type, kept in nunGameList until delDamage destroys them. Health lives
 * in PadGameVariable statics, and most bar methods only redraw it. Start must run first to set
 * _instance, turnScript and the empty nunGameList, and round changes play a three-stage timed
 * animation.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;
public class gameManagerUI : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static gameManagerUI _instance;

	public List<Text> eliminateTextList;

	[SerializeField]
	public GameObject playerSlider;

	public Image ownerBloodFill;

	public Text ownerBloodNum;

	private BattleTurnSystem turnScript;

	public Button skill_murphy_killButtom;

	public Button skill_murphy_killButtom_2;

	public Button skill_murphy_killButtom_3;

	public Button skill_murphy_killButtom_4;

	public Button skill_murphy_killButtom_5;

	public List<GameObject> skill_murphyGameList;

	public List<GameObject> hongdian;

	public List<Image> headImageFillList;

	/// <summary>
	/// Keyed by type id 1–5, it holds the single floating label that later matches of that type
	/// reuse until delDamage clears it.
	/// </summary>
	public Dictionary<int, GameObject> nunGameList;

	public List<GameObject> skill_murphyList;

	public GameObject hpflashingGame;

	public GameObject settlementViewGame;

	public GameObject jiaxueSpine;

	public GameObject jianxueSpine;

	public Text turnNumText;

	/// <summary>
	/// Floating text shared by toReduceBloodFill and aSingleBloodFill while it is still active in
	/// the hierarchy; once it goes inactive a new pooled one replaces it.
	/// </summary>
	private GameObject thisText;

	public GameObject turnBrake_1;

	public GameObject turnBrake_2;

	public GameObject roundCountText;

	public List<GameObject> roundCountTextList;

	public GameObject turnBrakeRed;

	public GameObject itKillgameParent;

	public GameObject killGame;

	public Text killSkillName;

	public Image killmask;

	private GameObject _itKillgame;

	/// <summary>
	/// Every picture added by setKillPicture, so delsetKillPicture can destroy them later.
	/// </summary>
	public List<GameObject> _itKillgameList;

	private void Start()
	{
		_instance = this;
		// Reset before init_turnNum so the label starts at round 0.
		PadGameVariable.roundCount = 0;
		init_turnNum();
		SoundManager.Instance.PlayBGaudio(27);
		turnBrakeRed.SetActive(value: false);
		// Requires a scene object named BattleManager with a BattleTurnSystem; initBloodFill reads
		// its PlayerUnits.
		turnScript = GameObject.Find("BattleManager").GetComponent<BattleTurnSystem>();
		// Each button gets its slot number and that slot's skill id (slot*100+2), the same ids
		// setKillPicture switches on.
		if (skill_murphy_killButtom != null)
		{
			skill_murphy_killButtom.gameObject.GetComponent<trickButton>().init(1, 102);
		}
		if (skill_murphy_killButtom_2 != null)
		{
			skill_murphy_killButtom_2.gameObject.GetComponent<trickButton>().init(2, 202);
		}
		if (skill_murphy_killButtom_3 != null)
		{
			skill_murphy_killButtom_3.gameObject.GetComponent<trickButton>().init(3, 302);
		}
		if (skill_murphy_killButtom_4 != null)
		{
			skill_murphy_killButtom_4.gameObject.GetComponent<trickButton>().init(4, 402);
		}
		if (skill_murphy_killButtom_5 != null)
		{
			skill_murphy_killButtom_5.gameObject.GetComponent<trickButton>().init(5, 502);
		}
		// headImageFillList is indexed by the same i, so it must be at least as long as hongdian.
		for (int i = 0; i < hongdian.Count; i++)
		{
			hongdian[i].SetActive(value: false);
			headImageFillList[i].fillAmount = 0f;
		}
		turnBrake_1.SetActive(value: false);
		turnBrake_2.SetActive(value: false);
		roundCountText.gameObject.SetActive(value: false);
		killGame.SetActive(value: true);
		killmask.gameObject.SetActive(value: false);
		killSkillName.gameObject.SetActive(value: false);
		// Must exist before any match reaches setenergymacthDamage.
		nunGameList = new Dictionary<int, GameObject>();
		// Plays the intro for round 0, labelled 1 by TurnBrakePicture_2, or the red variant when
		// the chapter's batch is 1.
		TurnBrakePicture(0);
	}

	public void init_turnNum()
	{
		turnNumText.text = "回合:" + PadGameVariable.roundCount;
	}

	public void skill_murphy_killButtomSetfalse()
	{
		skill_murphy_killButtom.gameObject.SetActive(value: false);
		skill_murphy_killButtom_2.gameObject.SetActive(value: false);
		skill_murphy_killButtom_3.gameObject.SetActive(value: false);
		skill_murphy_killButtom_4.gameObject.SetActive(value: false);
		skill_murphy_killButtom_5.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// id is 0-based here (0 is the first button), unlike the 1-based typeId of typeSkillGame_2;
	/// any other value does nothing.
	/// </summary>
	public void skill_murphy_killButtomSetActive(int id)
	{
		if (id == 0)
		{
			skill_murphy_killButtom.gameObject.SetActive(value: true);
		}
		else if (id == 1)
		{
			skill_murphy_killButtom_2.gameObject.SetActive(value: true);
		}
		else if (id == 2)
		{
			skill_murphy_killButtom_3.gameObject.SetActive(value: true);
		}
		else if (id == 3)
		{
			skill_murphy_killButtom_4.gameObject.SetActive(value: true);
		}
		else if (id == 4)
		{
			skill_murphy_killButtom_5.gameObject.SetActive(value: true);
		}
	}

	public void saveButtonInit()
	{
		sendarmyUserDataSave();
	}

	/// <summary>
	/// Sends keySet=level and valueSet=1 for the current user, and the reply goes to
	/// armyUserDataSave_BlackCall.
	/// </summary>
	public void sendarmyUserDataSave()
	{
		JsonCommand jsonCommand = new JsonCommand("army.armyUserDataSave");
		jsonCommand.appendParam("userId", PadGameVariable.userId);
		jsonCommand.appendParam("keySet", "level");
		jsonCommand.appendParam("valueSet", "1");
		GameAuxiliary.sendDataWait(jsonCommand, armyUserDataSave_BlackCall);
	}

	/// <summary>
	/// Logs only on success; the returned bool is data.isSuccess().
	/// </summary>
	public bool armyUserDataSave_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.log("GetRemainTime_BlackCall");
		}
		return data.isSuccess();
	}

	/// <summary>
	/// Totals current health and initial blood over all player units and stores them as the shared
	/// health and max, e.g. units at 80/100 and 50/100 give 130/200 and a fill of 0.65. With no
	/// units the bar is emptied and the statics are left as they were.
	/// </summary>
	public void initBloodFill()
	{
		if (turnScript.PlayerUnits != null && turnScript.PlayerUnits.Length != 0)
		{
			GameObject[] playerUnits = turnScript.PlayerUnits;
			float num = 0f;
			float num2 = 0f;
			GameObject[] array = playerUnits;
			foreach (GameObject gameObject in array)
			{
				num += gameObject.GetComponent<UnitStats>().health;
				num2 += gameObject.GetComponent<UnitStats>().intialBlood;
			}
			PadGameVariable.maxHp = num2;
			PadGameVariable.health = num;
			PadGameVariable.theLastHp = num2;
			ownerBloodFill.fillAmount = num / num2;
			ownerBloodNum.text = num.ToString("F0") + "/" + num2.ToString("F0");
		}
		else
		{
			ownerBloodFill.fillAmount = 0f;
		}
	}

	public void undataBloodFill()
	{
	}

	/// <summary>
	/// The caller lowers PadGameVariable.health before calling; num is only the amount shown, and
	/// health is clamped at 0 before it is drawn.
	/// </summary>
	public void toReduceBloodFill(float num)
	{
		// Hides the loss effect after 1.5 s, whichever caller showed it.
		DTime.ExecuteAfterSeconds(1.5f, delegate
		{
			if (jianxueSpine != null)
			{
				jianxueSpine.SetActive(value: false);
			}
		});
		// Reuses the running floating text; a new one is taken from the pool and parented under
		// the BloodTextGroup object only when the old one has gone inactive.
		if (null == thisText || !thisText.activeInHierarchy)
		{
			thisText = dianPrefabPool.GetInstance().GetObj("ui/bloodText");
			thisText.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
			thisText.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		if (PadGameVariable.health < 0f)
		{
			PadGameVariable.health = 0f;
		}
		thisText.GetComponent<DamageFloatUp>().init(ownerBloodFill.gameObject, num.ToString());
		ownerBloodFill.fillAmount = PadGameVariable.health / PadGameVariable.maxHp;
		ownerBloodNum.text = PadGameVariable.health + "/" + PadGameVariable.maxHp.ToString("F0");
		PadGameVariable.theLastHp -= PadGameVariable.health;
		lowHp();
	}

	/// <summary>
	/// Redraws health after a single hit, shakes playerSlider and shows the loss effect for 1.5 s.
	/// </summary>
	public void aSingleBloodFill(float num)
	{
		if (null == thisText || !thisText.activeInHierarchy)
		{
			thisText = dianPrefabPool.GetInstance().GetObj("ui/bloodText");
			thisText.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
			thisText.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		ownerBloodFill.fillAmount = PadGameVariable.health / PadGameVariable.maxHp;
		if (PadGameVariable.health < 0f)
		{
			PadGameVariable.health = 0f;
		}
		ownerBloodNum.text = PadGameVariable.health + "/" + PadGameVariable.maxHp.ToString("F0");
		thisText.GetComponent<DamageFloatUp>().initNum(ownerBloodFill.gameObject, num.ToString());
		jianxueSpine.SetActive(value: true);
		playerSlider.GetComponent<uishake>().IsOpen = true;
		DTime.ExecuteAfterSeconds(1.5f, delegate
		{
			jianxueSpine.SetActive(value: false);
		});
	}

	/// <summary>
	/// Restores full health and plays the heal animation, which is hidden again after 2 s.
	/// </summary>
	public void initMaxHp()
	{
		PadGameVariable.health = PadGameVariable.maxHp;
		ownerBloodFill.fillAmount = 1f;
		jiaxueSpine.SetActive(value: true);
		jiaxueSpine.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "jiaxuedonghua", loop: false);
		ownerBloodFill.fillAmount = PadGameVariable.health / PadGameVariable.maxHp;
		ownerBloodNum.text = PadGameVariable.health + "/" + PadGameVariable.maxHp.ToString("F0");
		DTime.ExecuteAfterSeconds(2f, delegate
		{
			jiaxueSpine.SetActive(value: false);
		});
		lowHp();
	}

	/// <summary>
	/// Redraws after the caller has raised health; num only feeds the "+num" label, and each call
	/// takes a new pooled text instead of reusing thisText.
	/// </summary>
	public void addBloodFill(int num = 0)
	{
		jiaxueSpine.SetActive(value: true);
		jiaxueSpine.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "jiaxuedonghua", loop: false);
		DTime.ExecuteAfterSeconds(2f, delegate
		{
			jiaxueSpine.SetActive(value: false);
		});
		ownerBloodFill.fillAmount = PadGameVariable.health / PadGameVariable.maxHp;
		ownerBloodNum.text = PadGameVariable.health.ToString("F0") + "/" + PadGameVariable.maxHp.ToString("F0");
		GameObject obj = dianPrefabPool.GetInstance().GetObj("ui/bloodText");
		obj.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
		obj.transform.localPosition = new Vector3(0f, 0f, 0f);
		obj.GetComponent<DamageFloatUp>().init_2(ownerBloodFill.gameObject, "+" + num);
		lowHp();
	}

	/// <summary>
	/// The warning flashes below 20% of max: 39/200 = 0.195 flashes, 40/200 = 0.2 does not.
	/// </summary>
	public void lowHp()
	{
		if (PadGameVariable.health / PadGameVariable.maxHp < 0.2f)
		{
			hpflashingGame.SetActive(value: true);
		}
		else
		{
			hpflashingGame.SetActive(value: false);
		}
	}

	/// <summary>
	/// Only types found in heroDataList, plus type 6, go on to setenergymacthAni.
	/// </summary>
	public void addEliminateDataList(int typeId, int num, Vector3 macthVector)
	{
		if (PadGameVariable.heroDataList.ContainsKey(typeId))
		{
			setenergymacthAni(typeId, num, macthVector);
		}
		if (typeId == 6)
		{
			setenergymacthAni(typeId, num, macthVector);
		}
	}

	/// <summary>
	/// Type 6 heals, while types that typeSkillGame maps (1–5) get a damage label; both are delayed
	/// 0.4 s.
	/// </summary>
	public void setenergymacthAni(int typeId, int num, Vector3 macthVector)
	{
		if (typeId == 6)
		{
			DTime.ExecuteAfterSeconds(0.4f, delegate
			{
				DBPadbead dBPadbead = DBPadbead.Get(30006);
				float num2 = 0f;
				// The configured heal grows 25% per tile above 3: heal 40 with a 5-match gives 40
				// × 1.5 = 60.
				num2 = (float)dBPadbead.heal * (1f + (float)(num - 3) * 0.25f);
				Log.log("addhp=====" + num2);
				if (num2 > 0f)
				{
					// Capped at maxHp; the amount is truncated to int before it is added.
					if (PadGameVariable.health + (int)num2 < PadGameVariable.maxHp)
					{
						PadGameVariable.health += (int)num2;
					}
					else
					{
						PadGameVariable.health = PadGameVariable.maxHp;
					}
					// Finds the HUD again when the delay fires instead of using this.
					gameManagerUI gameManagerUI2 = UnityEngine.Object.FindObjectOfType<gameManagerUI>();
					if (gameManagerUI2 != null)
					{
						gameManagerUI2.addBloodFill((int)num2);
					}
					Log.log("增加血量" + num2);
				}
			});
		}
		else if (typeSkillGame(typeId) != null)
		{
			DTime.ExecuteAfterSeconds(0.4f, delegate
			{
				setenergymacthDamage(typeId, num, macthVector);
			});
		}
	}

	public void setenergymacthDamage(int typeId, int num, Vector3 macthVector)
	{
		GameObject gameObject = null;
		if (typeId == 1 || typeId == 2 || typeId == 3 || typeId == 4 || typeId == 5)
		{
			// Attack comes from the hero linked to config row 30000+typeId, and skill id
			// typeId*100+1 supplies damage1.
			DBInfocardatt dBInfocardatt = padGameSet.hero_att(DBPadbead.Get(30000 + typeId).heroid, 1);
			DBInfoskill dBInfoskill = DBInfoskill.Get(typeId * 100 + 1);
			int attack = dBInfocardatt.attack;
			// The multiplier rises 0.25 per tile above 3: 3 gives 1.0, 4 gives 1.25, 5 gives 1.5.
			float num2 = (float)(num - 3) * 0.25f + 1f;
			// damage1 is a percentage, so a damage1 of 150 yields 1.5.
			float num3 = (float)dBInfoskill.damage1 / 100f;
			// For example, attack 200, a 4-match and damage1 150 give 200 × 1.25 × 1.5 = 375.
			float num4 = (float)attack * num2 * num3;
			// A type already on screen keeps its label and passes the new match to initJia with
			// the still-null gameObject; num4 is not used on this path.
			if (nunGameList.ContainsKey(typeId))
			{
				nunGameList[typeId].GetComponent<DamageFloatUp>().initJia(gameObject, typeId, num);
				return;
			}
			gameObject = dianPrefabPool.GetInstance().GetObj("ui/bloodText");
			gameObject.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
			// Places the label at that type's skill object; typeSkillGame is non-null because
			// typeId is 1–5 here.
			Vector3 position = typeSkillGame(typeId).GetComponent<RectTransform>().position;
			gameObject.GetComponent<RectTransform>().position = position;
			gameObject.GetComponent<DamageFloatUp>().init_3(gameObject, "+" + num4.ToString(), typeId, attack);
			// Recorded so later matches of the same type reuse it, and the no-argument overload
			// and delDamage can reach it.
			nunGameList.Add(typeId, gameObject);
		}
	}

	/// <summary>
	/// Does nothing until at least one elimination has been recorded. Each call gives all five
	/// types 100 energy, except type 1 in checkpoint 91003 while padnovice.havaNoviceType(21) isn't
	/// 2, which gets 300.
	/// </summary>
	public void setHeadImage()
	{
		if (PadGameVariable.eliminateDataList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < 5; i++)
		{
			if (PadGameVariable.checkpointId == 91003 && padnovice.havaNoviceType(21) != 2 && i == 0)
			{
				Log.log("新手增加固定能量");
				padGameSet.addEliminateEnergy(i + 1, 300);
			}
			else
			{
				padGameSet.addEliminateEnergy(i + 1, 100);
			}
		}
		Log.log(" padGameSet.getIdEliminateEnergyNum()===" + padGameSet.getIdEliminateEnergyNum(1));
		for (int j = 0; j < 5; j++)
		{
			DBInfoskill dBInfoskill = DBInfoskill.Get((j + 1) * 100 + 2);
			// Once energy reaches the cost of skill (j+1)*100+2, the indicator lights and the
			// button vibrates.
			if (padGameSet.getIdEliminateEnergyNum(j + 1) >= dBInfoskill.energy)
			{
				hongdian[j].SetActive(value: true);
				skill_murphyGameList[j].GetComponent<trickButton>().buttonvibration();
			}
			else
			{
				hongdian[j].SetActive(value: false);
			}
			// The fill is the missing fraction: energy 60 against cost 200 gives 0.7, and at or
			// above cost it reaches 0 or less.
			headImageFillList[j].fillAmount = 1f - (float)padGameSet.getIdEliminateEnergyNum(j + 1) / (float)dBInfoskill.energy;
		}
	}

	/// <summary>
	/// true covers every head image fully, false redraws each from its energy; null entries are
	/// skipped.
	/// </summary>
	public void setHeadImageFillList(bool isShow)
	{
		for (int i = 0; i < headImageFillList.Count; i++)
		{
			if (!(headImageFillList[i] != null))
			{
				continue;
			}
			if (isShow)
			{
				headImageFillList[i].fillAmount = 1f;
				continue;
			}
			DBInfoskill dBInfoskill = DBInfoskill.Get(100 * (i + 1) + 2);
			headImageFillList[i].fillAmount = 1f - (float)padGameSet.getIdEliminateEnergyNum(i + 1) / (float)dBInfoskill.energy;
		}
	}

	/// <summary>
	/// Acts only during battle while the map isn't running. With enough energy for skill 102 it
	/// opens the trick view for type 1, otherwise it shows a translated tip.
	/// </summary>
	public void skill_murphy_killButtomInit()
	{
		BattleTurnSystem battleTurnSystem = UnityEngine.Object.FindObjectOfType<BattleTurnSystem>();
		if (!PadGameVariable.isTheBattle || battleTurnSystem.isMapRunning)
		{
			return;
		}
		DBInfoskill dBInfoskill = DBInfoskill.Get(102);
		if (padGameSet.getIdEliminateEnergyNum(1) >= dBInfoskill.energy)
		{
			gameManagerUI_2 gameManagerUI_ = UnityEngine.Object.FindObjectOfType<gameManagerUI_2>();
			if (gameManagerUI_ != null)
			{
				gameManagerUI_.useTricViewShow(isShow: true);
			}
			trickView trickView = UnityEngine.Object.FindObjectOfType<trickView>();
			if (trickView != null)
			{
				trickView.init(1, 102);
			}
		}
		else
		{
			UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(16), true);
			Log.log("能量不足");
		}
	}

	/// <summary>
	/// typeId is 1-based, so hongdian and headImageFillList are read at typeId-1.
	/// </summary>
	public void headImageFillListShow(int typeId, int skillId)
	{
		DBInfoskill dBInfoskill = DBInfoskill.Get(skillId);
		if (padGameSet.getIdEliminateEnergyNum(typeId) >= dBInfoskill.energy)
		{
			hongdian[typeId - 1].SetActive(value: true);
		}
		else
		{
			hongdian[typeId - 1].SetActive(value: false);
		}
		headImageFillList[typeId - 1].fillAmount = 1f - (float)padGameSet.getIdEliminateEnergyNum(typeId) / (float)dBInfoskill.energy;
	}

	/// <summary>
	/// When roundCount equals the chapter's batch-1, only the red animation plays for 2.3 s.
	/// Otherwise both halves slide in from ±500 to 0 in 0.1 s and stage 2 follows 0.5 s later.
	/// </summary>
	public void TurnBrakePicture(int roundCount)
	{
		if (roundCount == DBInfochapter.Get(PadGameVariable.checkpointId).batch - 1)
		{
			Log.log("-----------------------出现回合制动画");
			turnBrakeRed.SetActive(value: true);
			turnBrakeRed.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, "animation", loop: false);
			DTime.ExecuteAfterSeconds(2.3f, delegate
			{
				turnBrakeRed.SetActive(value: false);
			});
			return;
		}
		roundCountText.gameObject.SetActive(value: false);
		for (int i = 0; i < roundCountTextList.Count; i++)
		{
			roundCountTextList[i].SetActive(value: false);
		}
		float ypos = 0f;
		turnBrake_1.SetActive(value: true);
		turnBrake_2.SetActive(value: true);
		turnBrake_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 133f);
		turnBrake_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
		turnBrake_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -500f);
		turnBrake_1.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
		turnBrake_2.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
		iTween.MoveTo(turnBrake_1, iTween.Hash("y", ypos, "islocal", true, "time", 0.1f, "oncompleteparams", "end", "oncomplete", "AnimationEnd_2", "oncompletetarget", turnBrake_1, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(turnBrake_2, iTween.Hash("y", ypos, "islocal", true, "time", 0.1f, "oncompleteparams", "end", "oncomplete", "AnimationEnd_2", "oncompletetarget", turnBrake_2, "easeType", iTween.EaseType.linear));
		DTime.ExecuteAfterSeconds(0.5f, delegate
		{
			TurnBrakePicture_2(roundCount);
		});
	}

	/// <summary>
	/// Shows roundCount+1 as one sprite per digit on the first children of roundCountText:
	/// roundCount 11 gives "12", so child 0 gets ba_1 and child 1 gets ba_2. There must be a child
	/// for each digit.
	/// </summary>
	public void TurnBrakePicture_2(int roundCount)
	{
		roundCountText.gameObject.SetActive(value: true);
		string text = (roundCount + 1).ToString();
		for (int i = 0; i < text.Length; i++)
		{
			GameObject obj = roundCountText.transform.GetChild(i).gameObject;
			obj.SetActive(value: true);
			obj.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("ba_" + text[i]);
		}
		TweenScale obj2 = TweenScale.Begin(turnBrake_1, 0.3f, new Vector3(1f, 1f, 1f));
		obj2.from = new Vector3(1f, 1f, 1f);
		obj2.to = new Vector3(0.9f, 0.9f, 0.9f);
		obj2.SetStartToCurrentValue();
		obj2.ResetToBeginning();
		obj2.PlayForward();
		obj2.SetOnFinished(delegate
		{
		});
		TweenScale obj3 = TweenScale.Begin(turnBrake_2, 0.8f, new Vector3(1f, 1f, 1f));
		obj3.from = new Vector3(1f, 1f, 1f);
		obj3.to = new Vector3(1.2f, 1.2f, 1.2f);
		obj3.SetStartToCurrentValue();
		obj3.ResetToBeginning();
		obj3.PlayForward();
		obj3.SetOnFinished(delegate
		{
		});
		// Schedules seven updates of turnBrake_2's colour, 10 ms apart, the last at 60 ms.
		for (int j = 0; j < 7; j++)
		{
			DTime.ExecuteAfterSeconds(0.01f * (float)j, delegate
			{
				turnBrake_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 133 - 22 * j);
			});
		}
		// Stage 3 starts 1 s after stage 2.
		DTime.ExecuteAfterSeconds(1f, delegate
		{
			TurnBrakePicture_3();
		});
	}

	/// <summary>
	/// Hides the back half at once, squashes the front half over 0.05 s, then turns off the front
	/// half, the number and the red overlay when that tween finishes.
	/// </summary>
	public void TurnBrakePicture_3()
	{
		turnBrake_2.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		TweenScale obj = TweenScale.Begin(turnBrake_1, 0.05f, new Vector3(1f, 1f, 1f));
		obj.from = new Vector3(1f, 1f, 1f);
		obj.to = new Vector3(0.5f, 1.5f, 1f);
		obj.SetStartToCurrentValue();
		obj.ResetToBeginning();
		obj.PlayForward();
		obj.SetOnFinished(delegate
		{
			turnBrake_1.SetActive(value: false);
			roundCountText.gameObject.SetActive(value: false);
			turnBrakeRed.SetActive(value: false);
		});
	}

	/// <summary>
	/// Places the prefab from getPrefab under Canvas, records it for delsetKillPicture and swaps
	/// two texture attachments chosen by skill id 102–502.
	/// </summary>
	public void setKillPicture(int id, string skillName)
	{
		Log.log("必杀技能 图片显示");
		GameObject gameObject = GameObject.Find("Canvas");
		GameObject prefab = GameAuxiliary.getPrefab("trick/bishaji_2");
		_itKillgameList.Add(prefab);
		_itKillgame = prefab;
		prefab.transform.SetParent(gameObject.transform);
		prefab.GetComponent<RectTransform>().localPosition = new Vector3(0f, -1100f, 0f);
		prefab.transform.localScale = new Vector3(100f, 100f, 100f);
		string text;
		switch (id)
		{
		case 102:
			text = "bisha_5_1";
			break;
		case 202:
			text = "bisha_5_2";
			break;
		case 302:
			text = "bisha_5_3";
			break;
		case 402:
			text = "bisha_5_5";
			break;
		case 502:
			text = "bisha_5_4";
			break;
		default:
			text = "bisha_5_5";
			break;
		}
		prefab.GetComponent<Spine.Unity.SkeletonAnimation>().Skeleton.SetAttachment("root", null);
		Texture2D texture2D = (Texture2D)Resources.Load("material/" + text);
		// Each change call adds its own spineChange component, so the prefab ends up with two.
		prefab.AddComponent<spineChange>().change(texture2D, texture2D, "bisha_6");
		prefab.GetComponent<Spine.Unity.SkeletonAnimation>();
		string text2;
		switch (id)
		{
		case 102:
			text2 = "bisha_1_2";
			break;
		case 202:
			text2 = "bisha_1_3";
			break;
		case 302:
			text2 = "bisha_1_4";
			break;
		case 402:
			text2 = "bisha_1_1";
			break;
		case 502:
			text2 = "bisha_1_5";
			break;
		default:
			text2 = "";
			break;
		}
		Texture2D texture2D2 = (Texture2D)Resources.Load("UI/head/" + text2);
		if (texture2D2 == null)
		{
			Log.log("-----------------------------");
		}
		prefab.AddComponent<spineChange>().change(texture2D2, texture2D2, "bisha_1_1");
	}

	public void delsetKillPicture()
	{
		for (int i = 0; i < _itKillgameList.Count; i++)
		{
			if (_itKillgameList[i] != null)
			{
				UnityEngine.Object.Destroy(_itKillgameList[i]);
			}
		}
	}

	/// <summary>
	/// Runs initComb on every stored label, passing its type key.
	/// </summary>
	public void setenergymacthDamage()
	{
		foreach (KeyValuePair<int, GameObject> nunGame in nunGameList)
		{
			nunGame.Value.GetComponent<DamageFloatUp>().initComb(nunGame.Value, nunGame.Key);
		}
	}

	/// <summary>
	/// Destroys all stored labels and empties the map, so the next match creates new ones.
	/// </summary>
	public void delDamage()
	{
		foreach (KeyValuePair<int, GameObject> nunGame in nunGameList)
		{
			if (null != nunGame.Value)
			{
				UnityEngine.Object.Destroy(nunGame.Value);
			}
		}
		nunGameList.Clear();
	}

	/// <summary>
	/// Shows "+num×energy" at the type's skill object (4 tiles with energy 25 give "+100") and
	/// refreshes the indicator. Unlike setenergymacthDamage it creates a new label on every call
	/// and does not store it.
	/// </summary>
	public void setenergymacthNum(int typeId, int num, Vector3 macthVector)
	{
		GameObject gameObject = null;
		if (typeId == 1 || typeId == 2 || typeId == 3 || typeId == 4 || typeId == 5)
		{
			gameObject = dianPrefabPool.GetInstance().GetObj("ui/bloodText");
			gameObject.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
			Vector3 position = typeSkillGame(typeId).GetComponent<RectTransform>().position;
			gameObject.GetComponent<RectTransform>().position = position;
			DBPadbead dBPadbead = DBPadbead.Get(30000 + typeId);
			DBInfoskill dBInfoskill = DBInfoskill.Get(typeId * 100 + 2);
			gameObject.GetComponent<DamageFloatUp>().init_3(gameObject, "+" + (num * dBPadbead.energy).ToString(), typeId, 0);
			if (padGameSet.getIdEliminateEnergyNum(typeId) >= dBInfoskill.energy)
			{
				hongdian[typeId - 1].SetActive(value: true);
			}
			else
			{
				hongdian[typeId - 1].SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// Maps typeId 1–5 to skill_murphyList[0..4]; any other id returns null, which
	/// setenergymacthAni uses as its test.
	/// </summary>
	public GameObject typeSkillGame(int typeId)
	{
		switch (typeId)
		{
		case 1:
			return skill_murphyList[0].gameObject;
		case 2:
			return skill_murphyList[1].gameObject;
		case 3:
			return skill_murphyList[2].gameObject;
		case 4:
			return skill_murphyList[3].gameObject;
		case 5:
			return skill_murphyList[4].gameObject;
		default:
			return null;
		}
	}

	/// <summary>
	/// Maps 1–5 to the five kill buttons and 6 to playerSlider; anything else returns null.
	/// </summary>
	public GameObject typeSkillGame_2(int typeId)
	{
		switch (typeId)
		{
		case 1:
			return skill_murphy_killButtom.gameObject;
		case 2:
			return skill_murphy_killButtom_2.gameObject;
		case 3:
			return skill_murphy_killButtom_3.gameObject;
		case 4:
			return skill_murphy_killButtom_4.gameObject;
		case 5:
			return skill_murphy_killButtom_5.gameObject;
		case 6:
			return playerSlider;
		default:
			return null;
		}
	}

	/// <summary>
	/// Divides pixels by the screen size to get viewport coordinates, then converts with
	/// Camera.main; (960,540) on a 1920×1080 screen becomes viewport (0.5, 0.5).
	/// </summary>
	public static Vector3 PointVec2ToVec3(Vector2 vec2, float z)
	{
		Vector3 vector = new Vector3(vec2.x / (float)Screen.width, vec2.y / (float)Screen.height, z);
		return Camera.main.ViewportToWorldPoint(new Vector3(vector.x, vector.y, vector.z));
	}

	public void settlementViewGameShow(bool isShow)
	{
		settlementViewGame.SetActive(isShow);
	}

	/// <summary>
	/// type is a 0-based index into skill_murphyGameList; the call is skipped when that entry or
	/// its trickButton is missing.
	/// </summary>
	public void setkillButtonNovice(int type, bool isShow)
	{
		if (skill_murphyGameList[type] != null && skill_murphyGameList[type].GetComponent<trickButton>() != null)
		{
			skill_murphyGameList[type].GetComponent<trickButton>().setKillButtonNovice(isShow);
		}
	}
}
