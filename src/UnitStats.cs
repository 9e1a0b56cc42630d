/*
 * Holds one battle unit's stats and drives its reactions to hits and clicks. init loads hp, attack
 * and defence for an id and level, and Start turns speed into an action time and finds the battle
 * UI and turn system. ReceiveDamage branches on heroType: type 2 loses its own health, can die and
 * shows floating damage digits, while other types reduce the shared PadGameVariable.health and the
 * gameManagerUI bar. A mouse down on a unit tagged EnemyUnit or PlayerUnit starts a 0.5 second
 * long press that opens skill instructions, and in battle also makes an enemy the chosen target.
 * Type 1 units also own looping sounds and a pooled blood bar.
 */
using System.Collections.Generic;
using WW;
using UnityEngine;
using UnityEngine.UI;
using System;
using ARPGActor;
using DG.Tweening;
using Pandora;
using UnityEngine.EventSystems;
using LitJson;
using UnityEngine.SceneManagement;

public class UnitStats : MonoBehaviour
{

	public GameObject blood;//血条
	public Transform attackTans;
	public Transform hitTrans;
	public GameObject leftGame;
	public GameObject righrGame;
	public int heroType;//1玩家，2怪物
	public int heroId;//id
	public int level;//等级
	public float intialBlood;//初始血量
	public float attack;//物理攻击力
	public float magAttack;//法术攻击力
	public float phyDef;//物理防御
	public float magDef;//魔法防御
	public float speed;//速度
	public float attackTrun;//当前动作时间
	public float health;//当前血量
	public float bloodPercent;
	private bool dead=false;//判断英雄是否死亡
	private bool deadto=false;//判断英雄是否死亡
	private AudioSource audioSourceEffect;

	public float beforehealth;//当前血量
	private bool beforeDead=false;//判断英雄是否死亡

	public bool Deadto { get { return deadto; } set { deadto = value; } }//判断英雄是否死亡

	void Start()
	{

		// Action time is inversely proportional to speed: speed 50 gives 2 and speed 200 gives
		// 0.5. init does not set speed, so it must already be set when Start runs, and a speed of
		// 0 gives positive infinity.
		attackTrun = 100 / speed;
		itgameManagerUI_2 = FindObjectOfType<global::gameManagerUI_2>();
		itBattleTurnSystem = FindObjectOfType<BattleTurnSystem>();
		chooseGameBool(false);
		audioSourceEffect = gameObject.GetComponent<AudioSource>();

	}
	/// <summary>
	/// The id becomes a name through GetAudioName. The clip plays only if SoundManager holds one
	/// under that name; otherwise the source is left as it was.
	/// </summary>
	public void PlayAudioEffect(int audioId, bool loop = false)
	{
		string audioName = GetAudioName(audioId);
		if (SoundManager.Instance.SoundDictionary.ContainsKey(audioName))
		{
			audioSourceEffect.clip = SoundManager.Instance.SoundDictionary[audioName];
			audioSourceEffect.Play();
			audioSourceEffect.loop = loop;
		}
	}
	/// <summary>
	/// Returns the dataName of the DBSources row for the id, or logs an error and returns an empty
	/// string when there is no row.
	/// </summary>
	public string GetAudioName(int id)
	{
		if (DBSources.Get(id) != null)
		{
			return DBSources.Get(id).dataName;
		}
		else
		{
			Debug.LogError("没有找到音效" + id);
			return "";
		}
	}
	/// <summary>
	/// Only heroType 1 plays a looping sound, chosen by heroId. Ids 3 and 4 share one sound, and an
	/// id outside 1 to 5 plays nothing. runStopAudion ends the sound.
	/// </summary>
	public void runAudion()
	{
		if (heroType == 1)
		{
			if (heroId == 1)
			{
				PlayAudioEffect(17, true);
			}
			else if (heroId == 2)
			{
				PlayAudioEffect(21, true);
			}
			else if (heroId == 3 || heroId == 4)
			{
				PlayAudioEffect(19, true);
			}
			else if (heroId == 5)
			{
				PlayAudioEffect(23, true);
			}
		}
	}
	public void runStopAudion()
	{
		if (heroType == 1)
		{
			audioSourceEffect.loop = false;
			audioSourceEffect.Stop();
		}
	}
	/// <summary>
	/// Uses the same heroId mapping as runAudion with other sound ids, but without the heroType
	/// check, so a type 2 unit with id 1 to 5 plays a sound too.
	/// </summary>
	public void dealAudio()
	{
		if (heroId == 1)
		{
			PlayAudioEffect(18, true);
		}
		else if (heroId == 2)
		{
			PlayAudioEffect(22, true);
		}
		else if (heroId == 3 || heroId == 4)
		{
			PlayAudioEffect(20, true);
		}
		else if (heroId == 5)
		{
			PlayAudioEffect(24, true);
		}
	}



	//技能描述
	#region 技能描述
	//长按判断
	private float longPressTime;
	/// <summary>
	/// OnMouseDown sets this, and OnMouseUp or the firing long press clears it, so changanchanggong
	/// runs at most once per press.
	/// </summary>
	private bool longPressBool;

	private gameManagerUI_2 itgameManagerUI_2;
	/// <summary>
	/// Update fires the long press only when this is non-null; OnMouseDown is what assigns it.
	/// </summary>
	private UnitStats myUnitStats;
	public bool selectedBool = false;
	private BattleTurnSystem itBattleTurnSystem;
	public GameObject chooseGame;
	// 在Update方法中进行计时处理
	void Update()
	{
		// 如果正在长按，则累计时间
		if (longPressBool)
		{
			// At 60 frames per second, about 30 frames of holding reach the 0.5 second threshold.
			longPressTime += Time.deltaTime;
			// 判断是否达到长按时间
			if (longPressTime >= 0.5f && myUnitStats != null)
			{
				// Clearing the flag before the call keeps the panel from reopening on every
				// following frame while the button stays down.
				longPressBool = false;
				changanchanggong();
			}
		}
	}
	public void changanchanggong()
	{
		// Turns the skill instructions on before searching, since FindObjectOfType skips inactive
		// objects. If no skillinstructions is found, nothing is filled.
		itgameManagerUI_2.setSkillinstructionsBool(true);
		skillinstructions myskillinstructions = FindObjectOfType<skillinstructions>();
		if (myskillinstructions != null)
		{
			myskillinstructions.init(gameObject.GetComponent<UnitStats>().heroType, gameObject.GetComponent<UnitStats>().heroId);
		}
	}

	/// <summary>
	/// The pooled bar of a type 1 unit. setBloodBar fills it, and setBloodBarBool(false) recycles
	/// it.
	/// </summary>
	private GameObject enemyBloodBar;

	private DBInfocardnew myDBInfocardnew;
	private DBInfocardatt myinfo_card_att;
	public void init(int _type, int _id, int _level)//初始化完成
	{//初始化



		// Must run before ReceiveDamage, which reads the DBInfocardnew row and the offset list set
		// here. health and beforehealth both start at full hp, and bloodPercent starts at 1.
		bloodPercent = 1;
		heroType = _type;
		heroId = _id;
		level = _level;
		attackType = 1;
		DBInfocardatt info_card_att = padGameSet.hero_att(_id, _level);
		myinfo_card_att = info_card_att;
		DBInfocardnew DBpos = DBInfocardnew.Get(_id);
		myDBInfocardnew = DBpos;


		intialBlood = info_card_att.hp;
		health = intialBlood;
		beforehealth = intialBlood;
		attack = info_card_att.attack;
		magAttack = info_card_att.magAttack;
		phyDef = info_card_att.phyDef;
		magDef = info_card_att.magDef;
		bloodAnimationVectorCount = 0;
		bloodAnimationVector = new List<Vector3>();
		bloodAnimationVector.Clear();
		// Seven fixed offsets. The counter goes 1, 2 … 7 on successive hits, then resets to 0 and
		// steps to 1 again.
		bloodAnimationVector.Add(new Vector3(-70, -70, 0));
		bloodAnimationVector.Add(new Vector3(-23, -21, 0));
		bloodAnimationVector.Add(new Vector3(23, -47, 0));
		bloodAnimationVector.Add(new Vector3(-45, -16, 0));
		bloodAnimationVector.Add(new Vector3(3, 2, 0));
		bloodAnimationVector.Add(new Vector3(-43, 25, 0));
		bloodAnimationVector.Add(new Vector3(3, 40, 0));
		// Saves the rotation so that setBloodBarBool(false) can restore it.
		selfXuanZhuan = gameObject.gameObject.transform.localEulerAngles;
	}


	public int attackType;//攻击技能类型
	private List<Vector3> bloodAnimationVector;//血量动画播放容器
	private int bloodAnimationVectorCount;//血量动画播放容器
	public void ReceiveDamage(float damage, int restraintType)
	{
		// Type 2 units track their own health. Any other type reduces the shared
		// PadGameVariable.health instead.
		if (heroType == 2)
		{
			if (bloodAnimationVectorCount >= bloodAnimationVector.Count)
			{
				bloodAnimationVectorCount = 0;
			}
			bloodAnimationVectorCount++;
			health -= damage;
			// With intialBlood 1000 and full health, damage 250 leaves 750, so bloodPercent
			// becomes 0.75.
			bloodPercent = health / intialBlood;
			//敌方受到伤害
			if (health <= 0)
			{

				//写一个特殊判定
				Log.log("roundCount" + PadGameVariable.roundCount);
				Log.log("waveroundCount" + PadGameVariable.waveroundCount);
				// A row with deathOne 1 survives a lethal hit at 1 hp while waveroundCount is
				// below 1. Otherwise the unit is marked dead and retagged DeadUnit, so OnMouseDown
				// and chooseGameInit no longer react to it.
				if (myDBInfocardnew.deathOne == 1 && PadGameVariable.waveroundCount < 1)
				{
					health = 1;
					bloodPercent = health / intialBlood;

				}
				else
				{
					dead = true;
					gameObject.tag = "DeadUnit";
				}

			}
			else
			{
				// The hit animation plays only when health stays above 0; a lethal or survived
				// lethal hit skips it.
				GetComponent<Animator>().SetTrigger("hit");
			}
		}
		else
		{
			// The UI bar changes only if a gameManagerUI exists, but the shared health drops
			// either way.
			gameManagerUI mygameManagerUI = FindObjectOfType<gameManagerUI>();
			if (mygameManagerUI != null)
			{
				mygameManagerUI.aSingleBloodFill(damage);
			}

			GetComponent<Animator>().SetTrigger("hit");
			PadGameVariable.health -= damage;
		}
		// Runs in both branches, even for a unit that has just died.
		setHitColor();
		//飘血数值





		//怪物受伤显示
		if (heroType == 2)
		{
			// Floating numbers are built only for type 2. They are placed 2 units above the unit
			// and projected to the screen through the object named Camera.
			battleCamera = GameObject.Find("Camera").GetComponent<Camera>();
			if (battleCamera == null)
			{
				return;
			}
			GameObject bloodGame = GameAuxiliary.getPrefabUI("piao");
			bloodGame.transform.SetParent(GameObject.Find("BloodTextGroup").transform, false);
			// restraintType chooses the scale here and the sprite prefix below: 1 uses no prefix,
			// 2 uses l_, and any other value uses ba_.
			if (restraintType == 1)
			{
				bloodGame.transform.localScale = new Vector3(0.45f, 0.45f, 1);
			}
			else if (restraintType == 2)
			{
				bloodGame.transform.localScale = new Vector3(0.22f, 0.22f, 22f);
			}
			else
			{
				bloodGame.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			}
			takeDamageUnit3DPosition = gameObject.transform.position + new Vector3(0, 2, 0);
			takeDamageUnit2DPosition = battleCamera.WorldToScreenPoint(takeDamageUnit3DPosition);
			bloodGame.GetComponent<RectTransform>().position = takeDamageUnit2DPosition;
			// Each character of damage.ToString() becomes one image. For example, 125 gives three
			// children whose sprites are named from 1, 2 and 5 with the chosen prefix.
			string num = damage.ToString();
			for (int i = 0; i < num.Length; i++)
			{
				GameObject nuGame = GameAuxiliary.getPrefabUI("piaozi");
				nuGame.transform.SetParent(bloodGame.transform);
				nuGame.transform.localScale = Vector3.one;
				nuGame.transform.localRotation = Quaternion.identity;
				// Setting local z to zero keeps each digit in the plane of its parent.
				nuGame.transform.localPosition = new Vector3(nuGame.transform.localPosition.x, nuGame.transform.localPosition.y, 0);
				if (restraintType == 1)
				{
					nuGame.GetComponent<Image>().sprite = GameAuxiliary.getResSprite(num[i].ToString());
				}
				else if (restraintType == 2)
				{
					nuGame.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("l_" + num[i].ToString());
				}
				else
				{
					nuGame.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("ba_" + num[i].ToString());
				}

			}
		}

	}
	/// <summary>
	/// For type 2 only, this lowers a separate health copy and leaves health, animations and UI
	/// alone, so IsBeforeDead can report a lethal total apart from the real health. It has no
	/// survive-once rule.
	/// </summary>
	public void beforeReceiveDamage(float damage)
	{
		if (heroType == 2)
		{
			beforehealth -= damage;
			if (beforehealth <= 0)
			{
				beforeDead = true;
			}
		}
	}
	//相生相克
	public void restraint(int restraintType)
	{
		// Only refreshes the camera and the stored positions above the unit; restraintType is not
		// read.
		battleCamera = GameObject.Find("Camera").GetComponent<Camera>();
		if (battleCamera == null)
		{
			return;
		}
		takeDamageUnit3DPosition = gameObject.transform.position + new Vector3(0, 2, 0);
		takeDamageUnit2DPosition = battleCamera.WorldToScreenPoint(takeDamageUnit3DPosition);
	}

	public bool IsDead()
	{
		return dead;
	}
	public bool IsBeforeDead()
	{
		return beforeDead;
	}

	public bool IsDeadTo()
	{
		return Deadto;
	}




	public void setHitColor()
	{
		// Only units whose row has arms 2, 3, 4 or 5 flash. They turn red now, then white one
		// second later unless IsDeadTo is true by then, in which case they stay red.
		DBInfocardnew DBpos = DBInfocardnew.Get(heroId);
		if (DBpos != null)
		{
			if (DBpos.arms == 2 || DBpos.arms == 3 || DBpos.arms == 5||DBpos.arms==4)
			{
				gameColorRed();
				DTime.ExecuteAfterSeconds(1, new DTime.DTimeCall(delegate
				{
					if (!IsDeadTo())
					{
						gameAllColorWhite();
					}
				}));

			}
		}
	}


	public void gameColorRed()
	{
		// Renderer.materials gives this renderer's own instances, so only this unit is tinted, and
		// each material keeps its current alpha.
		var smr = gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer s in smr)
		{
			foreach (Material renderMat in s.materials)
			{
				Color dColor = GameColor.getColor(colorType.Red);
				renderMat.SetColor("_Color", new Color(dColor.r, dColor.g, dColor.b, renderMat.color.a));
			}
		}
	}

	public void gameAllColorWhite()
	{
		var smr = gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer s in smr)
		{
			foreach (Material renderMat in s.materials)
			{
				Color dColor = GameColor.getColor(colorType.White);
				renderMat.SetColor("_Color", new Color(dColor.r, dColor.g, dColor.b, renderMat.color.a));
			}
		}
	}


	//角色变白
	public void gameColorWhite()
	{
		// Unlike gameAllColorWhite, this touches only the first two materials of the child named
		// Object031 and takes alpha from white instead of keeping it.
		Color nColor = GameColor.getColor(colorType.White);
		gameObject.transform.Find("Object031").GetComponent<SkinnedMeshRenderer>().materials[0].SetColor("_Color", nColor);
		gameObject.transform.Find("Object031").GetComponent<SkinnedMeshRenderer>().materials[1].SetColor("_Color", GameColor.getColor(colorType.White));
	}

	private Camera battleCamera;
	/// <summary>
	/// ReceiveDamage and restraint both reuse these; the 2D field keeps only x and y of the screen
	/// point.
	/// </summary>
	private Vector3 takeDamageUnit3DPosition = Vector3.zero;
	private Vector2 takeDamageUnit2DPosition = Vector2.zero;

	//Pointdown
	private void OnMouseDown()
	{

		Log.log("角色-------------开始按下");
		// Unity calls this for a click on this object's collider. Only the EnemyUnit and
		// PlayerUnit tags react, so a DeadUnit starts no long press.
		if (("EnemyUnit" == gameObject.tag.ToString()) || ("PlayerUnit" == gameObject.tag.ToString()))
		{
			UnitStats TestClickHeroMon = gameObject.GetComponent<UnitStats>();
			myUnitStats = TestClickHeroMon;
			Log.log("点击怪物模型" + TestClickHeroMon.heroId);
			longPressTime = 0;
			longPressBool = true;
			this.chooseGameInit();
		}
	}

	public void chooseGameInit()
	{
		// Selection needs the EnemyUnit tag, an assigned blood object and
		// PadGameVariable.isTheBattle. padGameSet.initSelectedBool runs before this unit's marker
		// is shown, and then the turn system receives this object as its target.
		if (("EnemyUnit" == gameObject.tag.ToString()) && blood != null && PadGameVariable.isTheBattle)
		{
			padGameSet.initSelectedBool(gameObject);
			chooseGameBool(true);
			selectedBool = true;
			itBattleTurnSystem.setChooseTargetGame(this.gameObject);
		}
	}
	public void chooseGameBool(bool isShow)
	{
		chooseGame.SetActive(isShow);
	}

	public void setSelectedBoolBool()
	{
		// Hides the marker and clears selectedBool under the same tag and blood checks as
		// selection, but without the battle flag.
		if (("EnemyUnit" == gameObject.tag.ToString()) && blood != null)
		{
			chooseGameBool(false);
			selectedBool = false;
		}
	}


	public void steShader(bool isShow)
	{
		// Swaps the shader on every material instance of the child skinned meshes: true sets
		// Custom/RimLighting and false sets Standard (Specular setup).
		var smr = this.gameObject.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer s in smr)
		{
			foreach (Material renderMat in s.materials)
			{
				if (isShow)
				{
					renderMat.shader = Shader.Find("Custom/RimLighting");
				}
				else
				{
					renderMat.shader = Shader.Find("Standard (Specular setup)");
				}

			}
		}
	}


	//Pointup
	private void OnMouseUp()
	{
		// Cancels the long press and hides the instructions only when Start found the UI manager.
		if (itgameManagerUI_2 != null)
		{
			longPressBool = false;
			longPressTime = 0;
			itgameManagerUI_2.setSkillinstructionsBool(false);
		}


	}




	//Pointenter
	private void OnMouseEnter()
	{
	}


	#endregion



	public Vector3 selfXuanZhuan;
	public void setBloodBar()
	{
		// Runs only for type 1. It takes a bar from the pool, halves its scale, parents it under
		// BloodBarGroup with its local values kept, and links it to this unit as blood before
		// calling the bar's init. Each call takes another pooled bar.
		if (this.heroType == 1)
		{
			enemyBloodBar = dianPrefabPool.GetInstance().GetObj("ui/BloodBarPlayer");
			enemyBloodBar.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			enemyBloodBar.transform.SetParent(UnityEngine.GameObject.Find("BloodBarGroup").transform, false);
			enemyBloodBar.GetComponent<BloodUpdatePlayer>().owner = this.gameObject;
			this.gameObject.GetComponent<UnitStats>().blood = enemyBloodBar;
			enemyBloodBar.GetComponent<BloodUpdatePlayer>().init();
			blood.SetActive(true);
		}

	}
	public void setBloodBarBool(bool isShow)
	{
		if (this.heroType == 1)
		{
			if (isShow)
			{
				setBloodBar();
			}
			else
			{

				// The hide waits 0.5 seconds, then recycles the bar only if it still exists and is
				// active.
				DTime.ExecuteAfterSeconds(0.5f, new DTime.DTimeCall(delegate
				{

					if (enemyBloodBar != null && enemyBloodBar.activeInHierarchy)
					{
						dianPrefabPool.GetInstance().RecycleObj(enemyBloodBar);
					}
				}));
			}
		}

		// For any unit type, hiding restores the rotation saved by init.
		if (!isShow)
		{
			this.gameObject.transform.localEulerAngles = selfXuanZhuan;
		}

	}

}
