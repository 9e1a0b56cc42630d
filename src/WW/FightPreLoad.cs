/*
 * Runs the client side of one fight: it builds the map data and placement overlays, loads the card
 * bar UI, asks the server for the fight's objects and then starts the fight. After that, server
 * messages (drop, del, move, changeHp, changeBuffer, attackGo, put, end) are applied to
 * fightObjList, the registry of Data_fightObj keyed by server object id. Update turns a press on a
 * card plus a release over the field into a fight.put request. UtilFight.fightStatus is shared
 * state: Update and both energy timers do work only while it is fightStatus_fighting. Awake must
 * run before Start, and the object-list reply must arrive before sendStartFight is scheduled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LitJson;
using UnityEngine;

namespace WW {
	/// <summary>
	/// Awake stores each new instance in _instance, so Instance returns whichever FightPreLoad woke
	/// last.
	/// </summary>
	public class FightPreLoad : MonoBehaviour {
		public GameObject ACamer;
		public GameObject BCamer;
		public GameObject CCamer;
		public GameObject DCamer;
		/// <summary>
		/// Built only in Awake and only for story fights; getCamera returns before touching it when
		/// storyFight is false, so it stays null in other fights.
		/// </summary>
		private Dictionary<int, GameObject> cameraDic;
		public Camera uiCamera;
		/// <summary>
		/// A 180 degree turn about Y, applied to every spawned model whose owner is "B".
		/// </summary>
		private Vector3 trans = new Vector3(0, 180, 0);
		/// <summary>
		/// Local position for the attack circle and the placement overlays. Start changes it to z
		/// -0.9 when the local side is "B", but only after attackYuan has already been placed with
		/// this value.
		/// </summary>
		private Vector3 leftlocalPosition = new Vector3(0f, 0.01f, 0.9f);
		/// <summary>
		/// Rotation used with leftlocalPosition; for side "B" Start swaps it for (90, 0, 0) before
		/// the overlays are spawned.
		/// </summary>
		private Vector3 leftlocalRotation = new Vector3(90, 180.0f, 0);
		/// <summary>
		/// The negative z scale mirrors every overlay along its local z axis.
		/// </summary>
		private Vector3 leftlocalScale = new Vector3(1f, 1f, -1f);
		public GameObject pool;
		public GameObject bloodFather;
		/// <summary>
		/// Maps the id of each Type 5 object to its side (0 from isLeftRight 0, otherwise 1),
		/// whoever owns it; Dictionary.Add throws if the same id arrives twice.
		/// </summary>
		public Dictionary<int, int> delDic = new Dictionary<int, int>();
		private int actionIndex;
		public BottomUI bottomUi;
		private info_scene currScene;
		private FightData fightData;
		private float lastEnergeTime;
		/// <summary>
		/// isLeft and isRight record whether an opposing Type 5 object is still present on that
		/// side; setLeftRightTrue picks the overlay from them, and delLeftRight clears them.
		/// </summary>
		private bool isLeft = false;
		private bool isRight = false;
		/// <summary>
		/// Recreated empty by addFightObject; it holds only opposing Type 5 objects, mapped to side
		/// 0 or 1, so delLeftRight knows which flag to clear.
		/// </summary>
		private Dictionary<int, int> targetArmyBase;
		public GameObject left;
		public GameObject right;
		public GameObject mainBase;
		public GameObject allBase;
		public GameObject attackYuan;
		public GameObject cdZheZhao;
		public GameObject feiqi;
		public List<int> eventidList = new List<int>();
		public GameObject enter;
		/// <summary>
		/// isDelRight and isDelLef are set for a Type 5 object of either owner and decide how many
		/// markers deadFightObject shows when a Type 6 object dies.
		/// </summary>
		public bool isDelRight;
		public bool isDelLef;
		static Vector3 myTrans = new Vector3(0, 180.0f, 0);
		static Vector3 enemyTrans = new Vector3(0, 0, 0);
		/// <summary>
		/// The registry of live fight objects keyed by server id. Spawning adds or replaces
		/// entries, and delFightObject removes them.
		/// </summary>
		private Dictionary<int, Data_fightObj> fightObjList = new Dictionary<int, Data_fightObj>();
		/// <summary>
		/// Ids already passed through deadFightObject. Entries are never removed, so later death
		/// messages for the same id are ignored.
		/// </summary>
		private Dictionary<int, int> deadObj = new Dictionary<int, int>();
		/// <summary>
		/// Move messages waiting to be applied; move appends them and movedis takes one per frame
		/// from the front.
		/// </summary>
		private ArrayList moveData = new ArrayList();
		public static GameObject myCardsContainer = null;
		public static Queue<GameObject> enemys = null;
		public static readonly float VERTICAL_INTERVAL = 2.65f; //2.65
		public static readonly float HORIZONTAL_INTERVAL = 2.65f;
		private static FightPreLoad _instance;
		public static FightPreLoad Instance {
			get {
				return _instance;
			}
		}
		/// <summary>
		/// Name of the most recently attached buff effect; deadFightObject hides a child with this
		/// name on the dying model.
		/// </summary>
		private string itinfo_skill_buffname = "";
		private Dictionary<int, Data_fightObjMove> fightObjMoveList = new Dictionary<int, Data_fightObjMove>();
		public GameObject tipesTanchu;
		public UITexture secndFight;
		public bool xuanYun;
		public fangbingquyu _fangBing;
		public controlAreaContr _conArea;
		public GameObject xinshouTaizi;
		/// <summary>
		/// Only read in getCamera's log and in OnDestroy, which removes the InvokeManager entry
		/// with this index.
		/// </summary>
		private int storyIndex;
		private GameObject fightUI;
		private int sign2;
		private GameObject waitPutCard;
		/// <summary>
		/// Set in Start just before the first setLeftRightFalse call; until then setLeftRightFalse
		/// does nothing.
		/// </summary>
		private bool isexc;
		public UILabel cuihuiBingyingLabel;
		/// <summary>
		/// A release returns early when this is true, and a press on a card resets it to false.
		/// </summary>
		private bool isChoosePut;
		/// <summary>
		/// The placement preview, created on the first card press and re-initialised with the
		/// selected card on each later press.
		/// </summary>
		private GameObject chooseGob;
		private GameObject target;
		/// <summary>
		/// Holds the names, parsed as ids, of story monsters that were spawned; zhidingCreatenemy
		/// searches it.
		/// </summary>
		public List<int> monsterCreat = new List<int>();
		/// <summary>
		/// Filled in deadFightObject by parsing the dying model's name, so it holds the monsterId
		/// or infoId given at spawn time.
		/// </summary>
		public List<int> monsterDead = new List<int>();
		public List<float> listDaoda = new List<float>();
		public bool daodaWeiZhi;
		private void Awake() {
			_instance = this;
			Log.error(GameVariable.storyFight.ToString()+ "故事模式");
			// The four cameras get keys 1 to 4; getCamera matches these keys against
			// info_story.CameraStr.
			if (GameVariable.storyFight) {
				cameraDic = new Dictionary<int, GameObject>();
				cameraDic.Add(1, ACamer);
				cameraDic.Add(2, BCamer);
				cameraDic.Add(3, CCamer);
				cameraDic.Add(4, DCamer);
			}
			_fangBing = FindObjectOfType<fangbingquyu>();
			Log.log(actionIndex);
		}

		/// <summary>
		/// Runs on every enable. The four end flags in GameVariable are reset each time, whatever
		/// novice branch ran first.
		/// </summary>
		private void OnEnable() {
			if (GameVariable.noviceXinShou_2 < 6) {
				if (GameVariable.noviceXinShou < 2) {
					Log.log("新手第一场", null);

				} else if (GameVariable.noviceXinShou >= 2) {
					Log.log("新手第二场", null);
					// 播放第二个战斗的图片
					DTime.ExecuteAfterSeconds(Time.deltaTime*2, delegate()
					{
						secndFight = null;
	                    if(secndFight != null)
	                    {
		                    secndFight.gameObject.SetActive(true);
		                    DTime.ExecuteAfterSeconds(2f, delegate () {
			                    secndFight.gameObject.SetActive(false);
		                    });
		                    Log.log(bottomUi);
		                    return;
	                    }
	                    Log.log("第二战斗图片为空没有");
                    });
				}
			}
			GameVariable.EndIsA = false;
			GameVariable.EndIsB = false;
			GameVariable.EndHurtA = false;
			GameVariable.EndHurtB = false;
		}

		private void Start() {
			// The map data must be in UtilFight before any object is spawned or any placement is
			// checked, so this runs first.
			mapZhuanhua();
			SumStartGame();
			Resources.UnloadUnusedAssets();
			currScene = GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, 1);
			// The attack circle is placed with the initial side "A" transform values, before the
			// side "B" branch below changes them.
			attackYuan = GameAuxiliary.getPrefab("model/mapFangkuai/yuan");
			attackYuan.transform.parent = gameObject.transform;
			attackYuan.transform.localPosition = leftlocalPosition;
			attackYuan.transform.localRotation = Quaternion.Euler(leftlocalRotation);
			attackYuan.transform.localScale = leftlocalScale;
			if (!GameVariable.storyFight) {
				NGUITools.SetActive(ACamer, true);
				NGUITools.SetActive(BCamer, false);
			}
			// When the local side is "B", camera B is shown instead of A. The overlay transform is
			// flipped before the overlay prefabs are spawned, so all four overlays use the flipped
			// values.
			if (UtilFight.roleOwn == "B") {
				NGUITools.SetActive(ACamer, false);
				NGUITools.SetActive(BCamer, true);
				GameVariable.isAOrB = true;

				leftlocalPosition = new Vector3(0f, 0.01f, -0.9f);
				leftlocalRotation = new Vector3(90, 0, 0);
				if (!GameVariable.storyFight) {
					left = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_zuo");
					right = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_you");
					mainBase = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_3");
					allBase = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai");
					left.transform.parent = gameObject.transform;
					left.transform.localPosition = leftlocalPosition;
					left.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					left.transform.localScale = leftlocalScale;
					right.transform.parent = gameObject.transform;
					right.transform.localPosition = leftlocalPosition;
					right.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					right.transform.localScale = leftlocalScale;
					mainBase.transform.parent = gameObject.transform;
					mainBase.transform.localPosition = leftlocalPosition;
					mainBase.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					mainBase.transform.localScale = leftlocalScale;
					allBase.transform.parent = gameObject.transform;
					allBase.transform.localPosition = leftlocalPosition;
					allBase.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					allBase.transform.localScale = leftlocalScale;
				}
			} else {
				GameVariable.isAOrB = false;

				if (GameVariable.storyFight) {
					Log.log("是故事模式", null);
				}
				
				
				// Same four overlays as the side "B" branch, but with the default transform
				// values.
				if (!GameVariable.storyFight) {
					left = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_zuo");
					right = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_you");
					mainBase = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai_3");
					allBase = GameAuxiliary.getPrefab("model/mapFangkuai/fangkuai");
					left.transform.parent = gameObject.transform;
					left.transform.localPosition = leftlocalPosition;
					left.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					left.transform.localScale = leftlocalScale;
					right.transform.parent = gameObject.transform;
					right.transform.localPosition = leftlocalPosition;
					right.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					right.transform.localScale = leftlocalScale;
					mainBase.transform.parent = gameObject.transform;
					mainBase.transform.localPosition = leftlocalPosition;
					mainBase.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					mainBase.transform.localScale = leftlocalScale;
					allBase.transform.parent = gameObject.transform;
					allBase.transform.localPosition = leftlocalPosition;
					allBase.transform.localRotation = Quaternion.Euler(leftlocalRotation);
					allBase.transform.localScale = leftlocalScale;
				}
			}

			// Hide every overlay until a card is selected; this depends on isexc having just been
			// set.
			isexc = true;
			setLeftRightFalse();

			// The UI must exist before the object list is requested, because the reply path and
			// later handlers use bottomUi and cdZheZhao.
			loadFightUnit();
			fightData = GameAuxiliary.getFightData();
			lastEnergeTime = Time.time;
			sendGetFightObjList();
		}
		
		/// <summary>
		/// Switches on the camera whose key equals the story row's CameraStr and switches off the
		/// other three; it does nothing outside story fights.
		/// </summary>
		private void getCamera(int id) {
			
			Log.log(storyIndex);
			if (!GameVariable.storyFight) {
				return;
			}
			info_story currScene = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, id);
			foreach (KeyValuePair<int, GameObject> item in cameraDic) {
				if (item.Key == currScene.CameraStr) {
					item.Value.SetActive(true);
				} else {
					item.Value.SetActive(false);
				}
			}

			Log.error("0000000000000000" + currScene.CameraStr);
		}

		/// <summary>
		/// The flag is set when the request is sent, not when the reply arrives. The reply goes to
		/// disopseGetFightObjList.
		/// </summary>
		void sendGetFightObjList() {
			GameVariable.isComepleteJiaZaiFight = true;
			JsonCommand command = new JsonCommand("fight.getFightObjList");
			command.appendParam("fightId", GameVariable.fightData.FightID);
			GameAuxiliary.sendDataWait(command, disopseGetFightObjList);

		}

		/// <summary>
		/// On a successful reply that has a fightObjectList node, it spawns every object and
		/// schedules sendStartFight through InvokeManager with 3 s and a count of 1. A failed reply
		/// spawns nothing. The return value is the success flag handed back to sendDataWait.
		/// </summary>
		public bool disopseGetFightObjList(ReceiveData data) {
			if (data.isSuccess()) {
				JsonData Data = (data as JsonReceiveData).Data;
				if (UtilJson.hasNode(Data, "fightObjectList")) {
					JsonData fightObjectList = UtilJson.getData(Data, "fightObjectList");
					addFightObject(fightObjectList);
					InvokeManager.addTimeCount(delegate() { sendStartFight(); }, 3f, 1);
					GameVariable.isJiaZaiFightModel = true;
				}
			}

			return data.isSuccess();
		}

		/// <summary>
		/// Spawns the fight UI under bloodFather's parent and fills the card bar from
		/// FightControlInfo. cdZheZhao is child 1 of bottomUi's child 2, and put later looks up
		/// cooldown children on it by card id.
		/// </summary>
		private void loadFightUnit() {
			fightUI = GameAuxiliary.getPrefab("Fight/CocFightUI");
			fightUI.transform.parent = bloodFather.transform.parent;
			fightUI.transform.localPosition = Vector3.zero;
			fightUI.transform.localScale = new Vector3(1, 1, 1);
			fightUI.name = "CocFightUI";
			try {
				bottomUi = fightUI.GetComponentInChildren<BottomUI>();
				cdZheZhao = bottomUi.transform.GetChild(2).GetChild(1).gameObject;
				bottomUi.setNextCard(GameVariable.fightData.FightControlInfo.NextCard, 1);
				// CoolingCard is read with the same index as PrepareCards, so it must be at least
				// as long, or the indexer throws.
				for (int i = 0; i < GameVariable.fightData.FightControlInfo.PrepareCards.Length; i++) {
					long coolingTime = GameVariable.fightData.FightControlInfo.CoolingCard[i];
					bottomUi.setCards(i, GameVariable.fightData.FightControlInfo.PrepareCards[i], coolingTime, 1);
				}
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Called with 1 when an object is placed and 0 when it dies; the body is empty.
		/// </summary>
		private void setMap(int x, int y, info_card_new infoCard, int go) {
		}

		/// <summary>
		/// Spawns one story object from its JSON. The model is scaled from ModelScale ("x|y|z", so
		/// at least three values), placed with the story's FUCoordinateOff, and named by monsterId
		/// when that is non-zero, or by infoId otherwise. It then joins fightObjList.
		/// </summary>
		private void addStroyFightObjectSingle(JsonData singleData) {
			int infoId = UtilJson.getInt(singleData, "infoId");
			int id = UtilJson.getInt(singleData, "id");
			int newHp = UtilJson.getInt(singleData, "hp");
			int fightObjectTypeInt = UtilJson.getInt(singleData, "fightObjectTypeInt");
			int moveSpeed = UtilJson.getInt(singleData, "moveSpeed");
			//移速
			string own = UtilJson.getStr(singleData, "own");
			JsonData point = UtilJson.getData(singleData, "point");
			int maxHp = UtilJson.getInt(singleData, "maxHp");
			int x = UtilJson.getInt(point, "x");
			int y = UtilJson.getInt(point, "y");
			int isLeftRight = UtilJson.getInt(singleData, "isLeftRight");
			int level = UtilJson.getInt(singleData, "level");
			bool monster = UtilJson.getBool(singleData, "monster");
			int monsterId = UtilJson.getInt(singleData, "monsterId");
			List<TypeValueFloat> typeValueFloat = null;
			info_card_new infoCard = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, infoId);
			info_map_drop currDrop =
				GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, 1);
			setMap(x, y, infoCard, 1);
			// The name set below is parsed back to an int in deadFightObject, so it has to stay
			// numeric.
			GameObject gob = GameAuxiliary.getModelPrefab(infoCard.Model);
			float[] models = UtilTools.splitFloats(infoCard.ModelScale, '|');
			gob.transform.localScale = new Vector3(models[0], models[1], models[2]);
			if (monsterId != 0) {
				gob.name = monsterId.ToString();
				monsterCreat.Add(monsterId);
			}
			else {
				gob.name = infoId.ToString();
			}
			info_story currScene = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
			gob.transform.parent = gameObject.transform;
			// Story placement shifts the map cell by the scene's x and z offsets, where non-story
			// placement passes zeros.
			Vector2 point1 = UtilTools.mapXYToMouseXY(x, y, currScene.FUCoordinateOff.x, currScene.FUCoordinateOff.z);
			gob.transform.localPosition =
				new Vector3(point1.x, 0f, point1.y);
			if (own.Equals("B")) {
				gob.transform.Rotate(trans);
			}

			if (gob.GetComponent<CocModelPlay>() == null) {
				CocModelPlay cocModelPlay = gob.AddComponent<CocModelPlay>();
				// A stand animation is started only when the prefab did not already carry a
				// CocModelPlay.
				cocModelPlay.play("stand");
			}

			Data_fightObj data;
			if (typeValueFloat != null && !own.Equals(UtilFight.roleOwn)) {
				data = new Data_fightObj(id, level, newHp, maxHp, gameObject, pool, bloodFather, gob, moveSpeed, own, infoId,
					Mathf.Min(typeValueFloat[0].getValues(0), typeValueFloat[1].getValues(0)),
					Mathf.Min(typeValueFloat[0].getValues(1), typeValueFloat[1].getValues(1)),
					Mathf.Max(typeValueFloat[0].getValues(0), typeValueFloat[1].getValues(0)),
					Mathf.Max(typeValueFloat[0].getValues(1), typeValueFloat[1].getValues(1)), true);
			}
			else {
				data = new Data_fightObj(id, level, newHp, maxHp, gameObject, pool, bloodFather, gob, moveSpeed, own, infoId);
			}
			gob.GetComponent<CocModelPlay>().InitdataObj(data);
			Log.log("存储的"+id);
			// A repeated id replaces the stored Data_fightObj; the earlier GameObject is not
			// destroyed here.
			if (!fightObjList.ContainsKey(id)) {
				fightObjList.Add(data.Id, data);
			} else {
				fightObjList[data.Id] = data;
			}
		}
		/// <summary>
		/// Spawns one non-story object. Objects owned by the other side get a drop-zone rectangle
		/// from info_map_drop row 1 when they are Type 5 or Type 6. The object then joins
		/// fightObjList under its server id.
		/// </summary>
		public void addFightObjectSingle(JsonData singleData) {
			Log.error("进入非故事模式");
			int infoId = UtilJson.getInt(singleData, "infoId");
			int id = UtilJson.getInt(singleData, "id");
			int newHp = UtilJson.getInt(singleData, "hp");
			int fightObjectTypeInt = UtilJson.getInt(singleData, "fightObjectTypeInt");
			int moveSpeed = UtilJson.getInt(singleData, "moveSpeed");
			//移速
			string own = UtilJson.getStr(singleData, "own");
			JsonData point = UtilJson.getData(singleData, "point");
			int maxHp = UtilJson.getInt(singleData, "maxHp");
			int x = UtilJson.getInt(point, "x");
			int y = UtilJson.getInt(point, "y");
			int isLeftRight = UtilJson.getInt(singleData, "isLeftRight");
			int level = UtilJson.getInt(singleData, "level");
			List<TypeValueFloat> typeValueFloat = null;
			info_card_new infoCard = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, infoId);
			info_map_drop currDrop =
				GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, 1);
			// Type 5 objects of either owner are recorded in delDic and the isDel flags. A
			// repeated id makes delDic.Add throw.
			if (infoCard.Type == 5) {
				if (isLeftRight == 0) {
					isDelLef = true;
					delDic.Add(id, 0);
					
				} else {
					isDelRight = true;
					delDic.Add(id, 1);
				}
			}

			setMap(x, y, infoCard, 1);
			// The rectangle applies only when the local side is known (roleOwn not empty) and the
			// object belongs to the other side. Type 5 picks the owner's left or right corners by
			// isLeftRight, and Type 6 picks the owner's base corners.
			if (!UtilFight.roleOwn.Equals("") && own != UtilFight.roleOwn) {
				if (infoCard.Type == 5) {
					if (own.Equals("B")) {
						if (isLeftRight == 0) {
							isLeft = true;
							typeValueFloat = currDrop.B_left;
							targetArmyBase.Add(id, 0);
						} else {
							isRight = true;
							typeValueFloat = currDrop.B_right;
							targetArmyBase.Add(id, 1);
						}
					} else {
						if (isLeftRight == 0) {
							isLeft = true;
							typeValueFloat = currDrop.A_left;
							targetArmyBase.Add(id, 0);
						} else {
							isRight = true;
							typeValueFloat = currDrop.A_right;
							targetArmyBase.Add(id, 1);
						}
					}
				} else if (infoCard.Type == 6) {
					if (own.Equals("B")) {
						typeValueFloat = currDrop.B_base;
					} else {
						typeValueFloat = currDrop.A_base;
					}
				}
			}

			GameObject gob = GameAuxiliary.getModelPrefab(infoCard.Model);
			float[] models = UtilTools.splitFloats(infoCard.ModelScale, '|');
			gob.transform.localScale = new Vector3(models[0], models[1], models[2]);
			gob.transform.parent = gameObject.transform;
			Vector2 point1 = UtilTools.mapXYToMouseXY(x, y, 0, 0);
			gob.transform.localPosition =
				new Vector3(point1.x, 0f, point1.y);
			if (own.Equals("B")) {
				gob.transform.Rotate(trans);
			}

			if (gob.GetComponent<CocModelPlay>() == null) {
				CocModelPlay cocModelPlay = gob.AddComponent<CocModelPlay>();
				cocModelPlay.play("stand");
			}

			Data_fightObj data;
			// The two corner points become min and max bounds. For example, corners with values
			// (5,1) and (2,4) give minimums 2 and 1 and maximums 5 and 4, so the order of the
			// corners in the table does not matter.
			if (typeValueFloat != null && own != UtilFight.roleOwn) {
				data = new Data_fightObj(id, level, newHp, maxHp, gameObject, pool, bloodFather, gob, moveSpeed, own, infoId,
					Mathf.Min(typeValueFloat[0].getValues(0), typeValueFloat[1].getValues(0)),
					Mathf.Min(typeValueFloat[0].getValues(1), typeValueFloat[1].getValues(1)),
					Mathf.Max(typeValueFloat[0].getValues(0), typeValueFloat[1].getValues(0)),
					Mathf.Max(typeValueFloat[0].getValues(1), typeValueFloat[1].getValues(1)), true);
			}
			else {
				data = new Data_fightObj(id, level, newHp, maxHp, gameObject, pool, bloodFather, gob, moveSpeed, own, infoId);
			}

			gob.GetComponent<CocModelPlay>().InitdataObj(data);
			if (!fightObjList.ContainsKey(id)) {
				fightObjList.Add(data.Id, data);
			} else {
				fightObjList[data.Id] = data;
			}
		}

		/// <summary>
		/// Brings the local registry in line with a server list: any local id missing from the list
		/// goes through the normal removal path. Ids are collected first because removal can delete
		/// entries from fightObjList, which must not change while it is being enumerated. Objects
		/// on the server but missing locally are not added.
		/// </summary>
		private void reAddFightObject(JsonData fightObjectList) {
			Dictionary<int, int> idDic = new Dictionary<int, int>();
			for (int i = 0; i < fightObjectList.Count; i++) {
				int id = UtilJson.getInt(fightObjectList[i], "id");
				// Dictionary.Add throws if the server list repeats an id.
				idDic.Add(id, 1);
			}

			List<int> removeId = new List<int>();
			foreach (int id in fightObjList.Keys) {
				if (!idDic.ContainsKey(id)) {
					UnityEngine.Debug.LogError("removeId.Add(id) " + id);
					removeId.Add(id);
				}
			}

			UnityEngine.Debug.LogError("removeId " + removeId.Count);
			foreach (int id in removeId) {
				Log.log("不可以放兵11");
				delFightObjcetId(id);
			}
		}

		/// <summary>
		/// The side flags and targetArmyBase are reset before spawning, so they describe only the
		/// list being loaded.
		/// </summary>
		void addFightObject(JsonData fightObjectList) {
			isLeft = false;
			isRight = false;
			targetArmyBase = new Dictionary<int, int>();
			for (int i = 0; i < fightObjectList.Count; i++) {
				JsonData singleData = fightObjectList[i];
				if (GameVariable.storyFight) {
					
					int infoId = UtilJson.getInt(singleData, "infoId");
					// Story fights skip infoId 1001 and 1002; deadFightObject handles those same
					// ids separately.
					if (infoId == 1002 || infoId == 1001) {
						continue;
					}
					addStroyFightObjectSingle(singleData);
				} else {
					addFightObjectSingle(singleData);
				}
			}
		}

		/// <summary>
		/// Clears isLeft or isRight when a tracked opposing Type 5 object is removed. Indexing
		/// fightObjList throws if the id was tracked but has already left the registry.
		/// </summary>
		public void delLeftRight(int targetId) {
			if (targetArmyBase != null) {
				if (targetArmyBase.ContainsKey(targetId)) {
					Data_fightObj data_FightObj = fightObjList[targetId];

					if (targetArmyBase[targetId] == 0) {
						isLeft = false;
					} else {
						isRight = false;
					}
				}
			}
		}

		/// <summary>
		/// For a Type 5 id in delDic, it clears the matching isDel flag and refreshes with BeHit_2
		/// the hp bar of the entry keyed 100 or 101, whichever shares the removed object's owner.
		/// The entries 100 and 101 must exist in fightObjList, or the indexer throws.
		/// </summary>
		public void delLeftRight_22222(int targetId) {
			if (delDic.ContainsKey(targetId)) {
				Data_fightObj data_FightObj = fightObjList[targetId];
				Data_fightObj data_FightObj1 = fightObjList[100];
				Data_fightObj data_FightObj2 = fightObjList[101];
				if (delDic[targetId] == 0) {
					isDelLef = false;
				} else {
					isDelRight = false;
				}
				if (data_FightObj1.Owner == data_FightObj.Owner) {
					data_FightObj1.Obj.GetComponentInChildren<SliderHp>().BeHit_2(data_FightObj1.Hp, data_FightObj1.MaxHp);
				} else {
					data_FightObj2.Obj.GetComponentInChildren<SliderHp>().BeHit_2(data_FightObj2.Hp, data_FightObj2.MaxHp);
				}
			}
		}

		/// <summary>
		/// The reply goes to startFightNofity, which sends this again after every failure, so the
		/// request repeats until the server accepts it.
		/// </summary>
		public void sendStartFight() {
			Log.log(MonoHelper.PrintLog + "开始战斗");
			JsonCommand command = new JsonCommand("fight.startFight");
			command.appendParam("fightId", GameVariable.fightData.FightID);
			GameAuxiliary.sendDataWait(command, startFightNofity);
		}

		/// <summary>
		/// The local status changes as soon as the command is sent, with no reply handler. The
		/// guard stops a second pause command while already paused.
		/// </summary>
		public void pauseFight() {
			if (UtilFight.fightStatus != fightStatus.fightStatus_pause) {
				JsonCommand command = new JsonCommand("fight.pauseFight");
				command.appendParam("fightId", GameVariable.fightData.FightID);
				GameAuxiliary.sendData(command);
				UtilFight.fightStatus = fightStatus.fightStatus_pause;
				Log.error("暂停战斗" + MonoHelper.PrintLog + UtilFight.fightStatus);
				
			}
		}

		/// <summary>
		/// Mirrors pauseFight: it sends only when not already fighting and sets fighting at once.
		/// </summary>
		public void continueFight() {
			if (UtilFight.fightStatus != fightStatus.fightStatus_fighting) {
				JsonCommand command = new JsonCommand("fight.continueFight");
				command.appendParam("fightId", GameVariable.fightData.FightID);
				GameAuxiliary.sendData(command);
				UtilFight.fightStatus = fightStatus.fightStatus_fighting;
				Log.error(MonoHelper.PrintLog + "继续战斗" + UtilFight.fightStatus);
			}
		}

		/// <summary>
		/// Used to resynchronise: only removals are applied, through reAddFightObject.
		/// </summary>
		public void getFightInfo(JsonReceiveData data) {
			if (UtilJson.hasNode(data.Data, "fight")) {
				JsonData fight = UtilJson.getData(data.Data, "fight");
				JsonData fightObjectList = UtilJson.getData(fight, "fightObjectList");
				reAddFightObject(fightObjectList);
			}
		}
		
		public void reFightObjlist(JsonData objList) {
		}

		private bool isStartGo;
		/// <summary>
		/// On success it starts the countdown and both energy timers. fightHaveTime arrives in
		/// milliseconds and is divided as an int, so 65500 becomes 65. The status changes to
		/// fighting here only for non-story fights once noviceXinShou is at least 2.
		/// </summary>
		public bool startFightNofity(ReceiveData data) {
			if (data.isSuccess()) {
				isStartGo = true;
				JsonData Data = (data as JsonReceiveData).Data;
				int fightHaveTime = UtilJson.getInt(Data, "fightHaveTime");
				if (bottomUi.transform.parent.GetComponent<FightStartReady>()) {
					bottomUi.transform.parent.GetComponent<FightStartReady>().setTime(fightHaveTime / 1000);
				}

				if (GameVariable.noviceXinShou >= 2) {
				   
					if (!GameVariable.storyFight) {
						UtilFight.fightStatus = fightStatus.fightStatus_fighting;
					}
					Log.log("执行到了");
				}

				// The timer indices are kept in UtilFight so removeInvokeManager can cancel them.
				// Each successful reply starts a new pair.
				UtilFight.fightMoveInvokeIndex = InvokeManager.addTimeCount(dispose1000, 1, InvokeManager.FOREVER);
				UtilFight.fightMoveInvokeIndex_2 = InvokeManager.addTimeCount(dispose100, 0.1f, InvokeManager.FOREVER);
			} else {
				sendStartFight();
			}

			return data.isSuccess();
		}
		/// <summary>
		/// Loads the map grid and its size into UtilFight. Story fights take the scene id from
		/// info_story.MapStr parsed as an int, which throws on non-numeric text. Other fights use
		/// the player's MacthLevel as the scene id.
		/// </summary>
		private void mapZhuanhua() {
			if (GameVariable.storyFight) {
				info_story currScene = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
				info_scene currDrop =
					GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, Int32.Parse(currScene.MapStr));
				UtilFight.MapList = currDrop.MapStr;
				UtilFight.mapMaxY = currDrop.MaxY;
				UtilFight.mapMaxX = currDrop.MaxX;
				UtilFight.MapListCopy = currDrop.MapStr;
			}
			else {
				info_scene currDrop =
					GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, GameVariable.Roler.Data.MacthLevel);
				UtilFight.MapList = currDrop.MapStr;
				UtilFight.mapMaxY = currDrop.MaxY;
				UtilFight.mapMaxX = currDrop.MaxX;
				UtilFight.MapListCopy = currDrop.MapStr;
			}
		}
		/// <summary>
		/// Runs every second on the timer set in startFightNofity.
		/// </summary>
		void dispose1000() {

			energyUpdate_2();
		}

		/// <summary>
		/// Runs every 0.1 s on the second timer.
		/// </summary>
		void dispose100() {
			energyUpdate();
		}

		public void energyUpdate_2() {
			if (UtilFight.fightStatus == fightStatus.fightStatus_fighting) {
				GameVariable.fightData.FightControlInfo.getPower();
			}
		}
		/// <summary>
		/// Passes MultiplyRecoveyPower times PowerRecoverySpeed to changePower_2 on each tick and
		/// redraws the bar. With 2 and 0.5, each call passes 1, ten times per second while
		/// fighting.
		/// </summary>
		public void energyUpdate() {
			if (UtilFight.fightStatus == fightStatus.fightStatus_fighting) {
				GameVariable.fightData.FightControlInfo.changePower_2(GameVariable.fightData.MultiplyRecoveyPower 
				                                                      * GameVariable.fightData.FightControlInfo.PowerRecoverySpeed);
				bottomUi.setPower(GameVariable.fightData.FightControlInfo.Power);
			}
		}

		/// <summary>
		/// Shows only the full overlay and hides the other three and the attack circle; the
		/// overlays are skipped in story fights.
		/// </summary>
		void setallBaseTrue() {
			if (!GameVariable.storyFight) {
				if (allBase != null) {
					allBase.SetActive(true);
				}

				if (left != null) {
					left.SetActive(false);
				}

				if (right != null) {
					right.SetActive(false);
				}

				if (mainBase != null) {
					mainBase.SetActive(false);
				}
			}
			attackYuan.SetActive(false);
		}

		/// <summary>
		/// Hides every overlay and the attack circle; it does nothing before Start has set isexc.
		/// </summary>
		void setLeftRightFalse() {
			if (isexc) {
				if (!GameVariable.storyFight) {
					if (allBase != null) {
						allBase.SetActive(false);
					}

					if (left != null) {
						left.SetActive(false);
					}

					if (right != null) {
						right.SetActive(false);
					}

					if (mainBase != null) {
						mainBase.SetActive(false);
					}
				}
				attackYuan.SetActive(false);
			}
		}

		/// <summary>
		/// Picks one overlay after hiding all of them. Both sides present shows allBase, neither
		/// shows mainBase, only the left shows left, and any other case shows right.
		/// </summary>
		public void setLeftRightTrue() {
			setLeftRightFalse();

			if (!GameVariable.storyFight) {
				if (isLeft && isRight) {
					allBase.SetActive(true);

				} else if (!isLeft && !isRight) {
					mainBase.SetActive(true);
				} else if (isLeft) {
					left.SetActive(true);

				} else if (right != null) {
					right.SetActive(true);

				}
			}
		}

		/// <summary>
		/// Does work only while fighting. Each frame it applies one queued move, updates the
		/// placement preview for the selected card, and handles press and release. A press on a
		/// card selects it; a release over the field sends a put.
		/// </summary>
		private void Update() {
			if (UtilFight.fightStatus == fightStatus.fightStatus_fighting) {

				Log.log(isStartGo);
				movedis();
				moveGob();
				if (GameVariable.noviceXinShou < 2) {
					setallBaseTrue();
				}
				// With no preview or no selected card, the overlays and the fangbingquyu area are
				// closed. Otherwise they open and the preview tracks the pointer.
				if (chooseGob == null) {
					NGUITools.SetActive(chooseGob, false);
					setLeftRightFalse();
					if (_fangBing != null) {
						_fangBing.setIsOpen(false);
					}
				} else {
					if (bottomUi.currSelect == null) {
						NGUITools.SetActive(chooseGob, false);
						setLeftRightFalse();
						if (_fangBing != null) {
							_fangBing.setIsOpen(false);
						}
					} else {
						CardInfoSaver cardSaver = bottomUi.currSelect.GetComponent<CardInfoSaver>();
						setLeftRightTrue();
						if (_fangBing != null) {
							_fangBing.setOpenCount();
						}

						RaycastHit hit;
						// The preview uses the UI camera hit in the hit collider's local space,
						// and the attack circle uses the main camera hit in this object's local
						// space, lifted to y 0.003.
						if (Physics.Raycast(uiCamera.ScreenPointToRay(Input.mousePosition), out hit)) {
							if (hit.collider.gameObject.GetComponentInChildren<CardInfoSaver>() == null) {
								Vector3 pos = hit.collider.gameObject.transform.InverseTransformPoint(hit.point);
								NGUITools.SetActive(chooseGob, true);
								chooseGob.transform.localPosition = pos;
								attackYuan.SetActive(true);
								RaycastHit hit1;
								if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1)) {

									Vector3 pos1 = transform.InverseTransformPoint(hit1.point);
									attackYuan.transform.localPosition = new Vector3(pos1.x, 0.003f, pos1.z);
								}
							}
						}
					}
				}
				// A mouse press or the first touch beginning counts as a press; the release branch
				// below accepts mouse up or touch ended or canceled.
				if (UnityEngine.Input.GetMouseButtonDown(0) || (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == TouchPhase.Began)) {
					RaycastHit hit;
					if (Physics.Raycast(uiCamera.ScreenPointToRay(Input.mousePosition), out hit)) {
						Vector3 pos = hit.collider.gameObject.transform.InverseTransformPoint(hit.point);
						if (hit.collider.gameObject.GetComponentInChildren<CardInfoSaver>() != null) { 
							if (bottomUi == null) {
								bottomUi = hit.collider.transform.GetComponentInParent<BottomUI>();
							}
							
							bottomUi.setChoose(hit.collider.gameObject);
							isChoosePut = false;
							if (bottomUi.currSelect != null) {
								if (UtilFight.fightStatus == fightStatus.fightStatus_fighting) {
									Log.error("FightPreLoad Update 8");
									if (chooseGob == null) {
										// The preview is created lazily and parented under the
										// object named "waitPutCard", which is looked up once and
										// cached.
										chooseGob = GameAuxiliary.getPrefab("Fight/fightPut");
										if (waitPutCard == null) {
											waitPutCard = GameObject.Find("waitPutCard");
										}

										chooseGob.transform.parent = waitPutCard.transform;
										chooseGob.transform.localScale = new Vector3(1f, 1f, 1f);
									}

									CardInfoSaver cardSaver = bottomUi.currSelect.GetComponent<CardInfoSaver>();
									chooseGob.GetComponent<FightPut>().init(cardSaver.infoId);
									NGUITools.SetActive(chooseGob, false);
									attackYuan.SetActive(true);

								}
							}
						}
					}
				} else if (UnityEngine.Input.GetMouseButtonUp(0) || (UnityEngine.Input.touchCount > 0 && (UnityEngine.Input.GetTouch(0).phase == TouchPhase.Ended || UnityEngine.Input.GetTouch(0).phase == TouchPhase.Canceled))) {
					if (isChoosePut) {
						isChoosePut = false;
						return;
					}

					RaycastHit hit;
					// pos keeps the UI hit's local point; hit is then reused for the main camera
					// ray, so the request gets both the UI point and the field point.
					if (Physics.Raycast(uiCamera.ScreenPointToRay(Input.mousePosition), out hit)) {
						Vector3 pos = hit.collider.gameObject.transform.InverseTransformPoint(hit.point);
						if (hit.collider.gameObject.GetComponentInChildren<CardInfoSaver>() == null) {
							if (bottomUi.currSelect != null) {
								if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
									CardInfoSaver infoSaver = bottomUi.currSelect.GetComponent<CardInfoSaver>();
									if (infoSaver != null) {
										bool isfieldEmpty = false;
										if (GameVariable.storyFight) {
											isfieldEmpty = isStoryFieldEmpty(transform.InverseTransformPoint(hit.point));
											Log.log("可以放兵" + isfieldEmpty);
										}
										isfieldEmpty = true;
										Log.log("不用判断");

										if (isfieldEmpty) {
											DropData dropData = new DropData();
											dropData.card = infoSaver.infoCard.InfoData;
											dropData.cardListIndex = infoSaver.index;
											// The drop point is the field hit in this object's
											// local space; putDrop adds the story offset to it.
											dropData.position = transform.InverseTransformPoint(hit.point);
											Log.log("兵的坐标" + dropData.position);
											putDrop(pos, dropData);
											Log.log("兵的坐标" + pos);
											if (bottomUi != null) {
												bottomUi.setChoose(null);
											}

											setLeftRightFalse();
										} else {
											UtilTips.showTips(GameTranslation.getTranslationStr(900029));
										}

										UtilTips.showTips(GameTranslation.getTranslationStr(900030));
									}
								}
							}
						}
					}
				}
			}
		}

		private void moveGob() {
		}

		/// <summary>
		/// Sends fight.put with the drop position scaled by moveMulit and rounded. If position.x is
		/// 1.234 and moveMulit is 100, x becomes 123. The z coordinate is sent as y, and the map
		/// cell is computed after any story offset is added.
		/// </summary>
		public void putDrop(Vector3 mousePos, DropData dropData) {
			JsonCommand command = new JsonCommand("fight.put");
			command.appendParam("fightId", GameVariable.fightData.FightID);
			command.appendParam("cardInfoId", dropData.card.InfoID);
			if (GameVariable.storyFight) {
				info_story currScene = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
				dropData.position = dropData.position + currScene.CoordinateOff;
			}
			command.appendParam("x", Mathf.Round(dropData.position.x * GameVariable.moveMulit));
			command.appendParam("y", Mathf.Round(dropData.position.z * GameVariable.moveMulit));
			Vector2 point1 = UtilTools.mouseXYToMapXY(dropData.position.x, dropData.position.z, 0, 0);
			command.appendParam("mapX", point1.x);
			command.appendParam("mapY", point1.y);
			// The UI-space point is sent too; put reads mouseX, mouseY and mouseZ from its message
			// to place the waiting marker.
			command.appendParam("mouseX", mousePos.x);
			command.appendParam("mouseY", mousePos.y);
			command.appendParam("mouseZ", mousePos.z);
			GameAuxiliary.sendDataWait(command, putNotify);
		}

		/// <summary>
		/// Messages without infoId are ignored. Otherwise it starts the card's cooldown and places
		/// a fightPut marker under waitPutCard at the point in the message. cooling is in
		/// milliseconds and divided as a long, so 2500 gives 2.
		/// </summary>
		public void put(JsonReceiveData data) {
			if (!UtilJson.hasNode(data.Data, "infoId")) {
				return;
			}
			if (GameVariable.GetTotalMemory() < GameVariable.Limited_memory && GameVariable.noviceXinShou_2 > 10 && GameVariable.IsVeideo) {
				UtilTips.showTips(GameTranslation.getTranslationStr(800101), true);
			}
			
			int infoId = UtilJson.getInt(data.Data, "infoId");
			int channel = UtilJson.getInt(data.Data, "channel");
			int x = UtilJson.getInt(data.Data, "x");
			int y = UtilJson.getInt(data.Data, "y");
			float mouseX = UtilJson.getFloat(data.Data, "mouseX");
			float mouseY = UtilJson.getFloat(data.Data, "mouseY");
			float mouseZ = UtilJson.getFloat(data.Data, "mouseZ");
			float powerStr = UtilJson.getFloat(data.Data, "powerStr");
			long cooling = UtilJson.getLong(data.Data, "cooling");
			Vector3 mousePoint = new Vector3(mouseX, mouseY, mouseZ);
			// 冷却
			cdZheZhao.transform.Find(infoId.ToString()).GetComponent<FightCD>().StartCD(cooling / 1000);
			GameObject obj = GameAuxiliary.getPrefab("Fight/fightPut");
			uiCamera.ScreenPointToRay(mousePoint);
			Log.log("mousePoint " + mousePoint);
			Log.log("ray " + mousePoint);
			if (waitPutCard == null) {
				waitPutCard = GameObject.Find("waitPutCard");
			}

			obj.transform.parent = waitPutCard.transform;
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			obj.transform.localPosition = mousePoint;
			obj.GetComponent<FightPut>().init(infoId);
		}

		/// <summary>
		/// A new object arriving during the fight goes through the same spawn path as the initial
		/// list.
		/// </summary>
		public void drop(JsonReceiveData data) {
			JsonData fightObj = UtilJson.getData(data.Data, "fightObj");
			if (GameVariable.storyFight) {
				addStroyFightObjectSingle(fightObj);
			} else {
				addFightObjectSingle(fightObj);
			}
		}

		public void del(JsonReceiveData data) {
			int objectId = UtilJson.getInt(data.Data, "objectId");
			delFightObjcetId(objectId);
		}

		/// <summary>
		/// The side flags are cleared before death handling, while the entry is still in
		/// fightObjList, because delLeftRight_22222 indexes it.
		/// </summary>
		private void delFightObjcetId(int objectId) {
			delLeftRight(objectId);
			delLeftRight_22222(objectId);
			deadFightObject(objectId);
		}

		/// <summary>
		/// Runs at most once per id, because of deadObj. For a known object it plays the death
		/// effects, updates the fallen-piece markers in feiqi for Type 5 and 6, and schedules the
		/// real removal. If the card row is missing, the object is deleted at once.
		/// </summary>
		public void deadFightObject(int id) {
			if (!deadObj.ContainsKey(id)) {
				deadObj.Add(id, 0);
			}
			else {
				return;
			}
			if (fightObjList.ContainsKey(id)) {
				Data_fightObj data = fightObjList[id];
				info_card_new infoCardTable = GameData.getInstance.getTableByID<info_card_new>(
					TABLE_NAME.info_card_new,
					data.InfoID);
				feiqi = bottomUi.transform.Find("feiqi").gameObject;
				if (GameVariable.storyFight) {
					// The model name is parsed as an int, so this relies on the numeric name given
					// at spawn time.
					monsterDead.Add(Convert.ToInt32(data.Obj.name));
				}

				Vector2 point1 = UtilTools.mouseXYToMapXY(data.Obj.transform.localPosition.x, data.Obj.transform.localPosition.z,
					0, 0);
				//坐标转换
				setMap((int)point1.x, (int)point1.y, infoCardTable, 0);
				Log.log("列表是否存在");
				fightObjList[id].Obj.transform.GetChild(2).gameObject.SetActive(false);
				if (infoCardTable != null) {
					// 阵营
					if (infoCardTable.Type == 5 && !GameVariable.storyFight) {
						if (data.Owner == UtilFight.roleOwn) {
							MonoHelper.qiziNumB += 1;
							feiqi.transform.GetChild(0).gameObject.SetActive(true);
						}
						else {
							MonoHelper.qiziNumA += 1;
							feiqi.transform.GetChild(1).gameObject.SetActive(true);
						}
					}
					else if (infoCardTable.Type == 6 && !GameVariable.storyFight) {
						// For the local side, both isDel flags give three markers (children 0, 2,
						// 4 at 0, 0.5 and 1 s), exactly one gives two, and neither gives one. The
						// other side uses children 1, 3 and 5, and its tests read isDelLef
						// together with isRight.
						if (data.Owner == UtilFight.roleOwn) {
							if (isDelLef && isDelRight)
							{
								MonoHelper.qiziNumB += 1;
								feiqi.transform.GetChild(0).gameObject.SetActive(true);
								DTime.ExecuteAfterSeconds(0.5f, delegate() {
									MonoHelper.qiziNumB += 1;
									feiqi.transform.GetChild(2).gameObject.SetActive(true);
								});
								DTime.ExecuteAfterSeconds(1.0f, delegate () {
									MonoHelper.qiziNumB += 1;
									feiqi.transform.GetChild(4).gameObject.SetActive(true);
								});

							}else if ((isDelRight && !isDelLef) || (!isDelRight && isDelLef))
							{
								MonoHelper.qiziNumB += 1;
								feiqi.transform.GetChild(0).gameObject.SetActive(true);
								DTime.ExecuteAfterSeconds(0.5f, delegate () {
									MonoHelper.qiziNumB += 1;
									feiqi.transform.GetChild(2).gameObject.SetActive(true);
								});
								

							}
							else{
								MonoHelper.qiziNumB += 1;
								feiqi.transform.GetChild(0).gameObject.SetActive(true);
								
							}
						}else{
							if (isDelLef && isRight)
							{
								MonoHelper.qiziNumA += 1;
								feiqi.transform.GetChild(1).gameObject.SetActive(true);
								DTime.ExecuteAfterSeconds(0.5f, delegate() {
									MonoHelper.qiziNumA += 1;
									feiqi.transform.GetChild(3).gameObject.SetActive(true);
								});
								DTime.ExecuteAfterSeconds(1.0f, delegate () {
									MonoHelper.qiziNumA += 1;
									feiqi.transform.GetChild(5).gameObject.SetActive(true);
								});

							}else if ((isDelLef && !isDelRight) || (!isDelLef && isRight))
							{
								MonoHelper.qiziNumA += 1;
								feiqi.transform.GetChild(1).gameObject.SetActive(true);
								DTime.ExecuteAfterSeconds(0.5f, delegate () {
									MonoHelper.qiziNumA += 1;
									feiqi.transform.GetChild(3).gameObject.SetActive(true);
								});
								

							}
							else{
								MonoHelper.qiziNumA += 1;
								feiqi.transform.GetChild(1).gameObject.SetActive(true);
								
							}
						}
					}
					// 炸死动画
					if (infoCardTable.Id == 1001 || infoCardTable.Id == 1002) {
						if (data.Obj != null) {
							Animation anim = data.Obj.GetComponent<Animation>();
							if (anim != null) {
								anim.Play("broken");
								GameVariable.shakeCamera = true;
								DTime.ExecuteAfterSeconds(GameVariable.shakeCameraTime, delegate() {
									GameVariable.shakeCamera = false;
								});
							}
						}

						InvokeManager.addTimeCount3(delFightObject, 2, 1, data.Obj, id.ToString());
						List<Vector3> vector3Info = new List<Vector3>();
						vector3Info.Add(new Vector3(0, 0, 0));
						vector3Info.Add(new Vector3(1, 1, 1));
						return;
					}

					if (data.Obj != null) {
						Animation anim = data.Obj.GetComponent<Animation>();
						if (anim != null) {
							anim.Play("broken");
						}

						List<Vector3> vector3Info = new List<Vector3>();
						vector3Info.Add(new Vector3(0, 0, 0));
						vector3Info.Add(new Vector3(1, 1, 1));
					}

					// Generic death: the model's broken animation plays, the hp bar changes to its
					// dead state and movement stops. Removal is scheduled through InvokeManager
					// with 2 s and a count of 1.
					data.Obj.GetComponent<CocModelPlay>().playBroken();
					data.deadHPActive();
					// 移动
					data.isMove = false;
					InvokeManager.addTimeCount3(delFightObject, 2, 1, data.Obj, id.ToString());
					if (itinfo_skill_buffname != "") {
						Transform s = data.Obj.transform.Find(itinfo_skill_buffname);
						if (s != null) {
							s.gameObject.SetActive(false);
						}
					}

					
				} else {
					delFightObject(data.Obj,id.ToString());
				}
			}
		}

		/// <summary>
		/// Takes the id as a string because the InvokeManager callback passes it that way. It stops
		/// the hp bar's timer, destroys the model and drops the entry; an id no longer present is
		/// ignored.
		/// </summary>
		public void delFightObject(GameObject obj, string strId) {
			int id = Int32.Parse(strId);
			if (fightObjList.ContainsKey(id)) {
				if (fightObjList[id]._sliderHp != null) {
					fightObjList[id]._sliderHp.RemoveTimeIndex();
				}

				GameObject.Destroy(fightObjList[id].Obj);
				fightObjList.Remove(id);
			}
		}

		/// <summary>
		/// Cancels both energy timers that startFightNofity registered.
		/// </summary>
		public void removeInvokeManager() {
			InvokeManager.removeTimeCount(UtilFight.fightMoveInvokeIndex);
			InvokeManager.removeTimeCount(UtilFight.fightMoveInvokeIndex_2);
		}

		/// <summary>
		/// Ends the fight. It hides pool children on layer 15, sets the status to end so Update and
		/// the energy timers stop, and after 2 s shows the result screen. Story results need
		/// isStory and a roleStoryEnd node; they are copied into GameVariable before the story
		/// result screen opens.
		/// </summary>
		public void end(JsonReceiveData data, bool isStory = false) {
		   
		    // GetComponentsInChildren also returns pool's own Transform, so pool itself is hidden
		    // too if it is on that layer.
		    Transform[] sa = pool.GetComponentsInChildren<Transform>();
		    if (sa.Length != 0)
		    {
			    foreach (Transform VARIABLE in sa)
			    {
				    if (VARIABLE.gameObject.layer == 15)
				    {
					    VARIABLE.gameObject.SetActive(false);
				    }
			    }
		    }
			SumcompleteGame();
			UtilFight.fightStatus = fightStatus.fightStatus_end;

			if (!GameVariable.storyFight) {
				int teCnt = UtilJson.getInt(data.Data, "win");
				GameVariable.Roler.EndWinCont = teCnt;
				Log.error("普通模式战斗结算");
				
			}
			if (waitPutCard != null) {
				waitPutCard.SetActive(false);
			}

			try {
				if (bloodFather != null && bloodFather.transform.parent != null) {
					DTime.ExecuteAfterSeconds(2, delegate() {
						if (!GameVariable.storyFight) {
							setFighting();
							Log.error("普通模式战斗结算");
							
						} else {
							if (isStory) {
								if (UtilJson.hasNode(data.Data, "roleStoryEnd")) {
									JsonData roleStoryEnd = UtilJson.getData(data.Data, "roleStoryEnd");
									GameVariable.isVictory = UtilJson.getInt(roleStoryEnd, "isVictory");
									
									GameVariable.StarNum = UtilJson.getInt(roleStoryEnd, "stars");
							// - addCardList	字符串	添加的卡片list
									GameVariable.addCardList = UtilJson.getStr(roleStoryEnd, "addCardList");
							// - addGolds	数值	添加金币
									GameVariable.addGolds = UtilJson.getInt(roleStoryEnd, "addGolds");
							// - addRoleExp	数值	添加玩家经验
									GameVariable.addRoleExp = UtilJson.getInt(roleStoryEnd, "addRoleExp");
							// - addRoleLevel	数值	添加玩家等级
									GameVariable.addRoleLevel = UtilJson.getInt(roleStoryEnd, "addRoleLevel");
							// - firstItem	字符串	首次打过获得奖励道具
									GameVariable.firstItem = UtilJson.getStr(roleStoryEnd, "firstItem");
									GameVariable.roleLevel_Story = UtilJson.getInt(roleStoryEnd, "roleLevel");
									// isVictory 0 counts as a loss and any other value as a win.
									if (GameVariable.isVictory == 0)
									{
										setStoryFighting(false , GameVariable.StarNum);
									}else{
										setStoryFighting(true , GameVariable.StarNum);
										
									}
								}
							}
						}
					});
					


				}
			} catch (Exception e) {
				// The error is logged and then thrown again to the caller.
				Debug.LogError(MonoHelper.PrintLog + e);
				throw e;
			}
		}

		/// <summary>
		/// Hides the bottom bar and opens theEndIcon under bloodFather's parent, on that parent's
		/// layer.
		/// </summary>
		private void setFighting() {
			FightStartReady ss = FindObjectOfType<FightStartReady>();
			if (ss != null) {
				ss.setBottomGame(false);
			}

			GameObject ar = GameAuxiliary.getScenePrefab_2("theEndIcon");
			ar.transform.SetParent(bloodFather.transform.parent);
			ar.transform.localPosition = Vector3.zero;
			ar.transform.localRotation = Quaternion.identity;
			ar.transform.localScale = Vector3.one;
			ar.layer = bloodFather.transform.parent.gameObject.layer;
		}

		public void setFighting_2() {
			GameObject ar = GameAuxiliary.getScenePrefab_2("theBattleData");
			ar.transform.SetParent(bloodFather.transform.parent);
			ar.transform.localPosition = Vector3.zero;
			ar.transform.localRotation = Quaternion.identity;
			ar.transform.localScale = Vector3.one;
			ar.layer = bloodFather.transform.parent.gameObject.layer;
		}
		/// <summary>
		/// Finds the parent by looking up the object named "bloodFather" rather than through the
		/// field.
		/// </summary>
		void setStoryFighting(bool istrue,int StarNum) {
			FightStartReady ss = FindObjectOfType<FightStartReady>();
			if (ss != null) {
				ss.setBottomGame(false);
			}
			
			GameObject ar1 = GameAuxiliary.getScenePrefab_2("theBattleStory");
			GameObject ar = GameObject.Find("bloodFather");
			ar1.transform.SetParent(ar.transform.parent);
			ar1.transform.localPosition = Vector3.zero;
			ar1.transform.localRotation = Quaternion.identity;
			ar1.transform.localScale = Vector3.one;
			ar1.layer = ar.transform.parent.gameObject.layer;
		}
		/// <summary>
		/// Updates the next card on the bar and copies waitCardList into PrepareCards by index. A
		/// list longer than PrepareCards throws.
		/// </summary>
		public void changeNextCard(JsonReceiveData data) {
			GameVariable.fightData.FightControlInfo.NextCard = UtilJson.getInt(data.Data, "nextCard");
			bottomUi.setNextCard(GameVariable.fightData.FightControlInfo.NextCard, 1);
			JsonData waitCardList = UtilJson.getData(data.Data, "waitCardList");
			JsonData cardList = UtilJson.getData(data.Data, "cardList");
			if (cardList != null) {
				for (int i = 0; i < cardList.Count; i++) {
				}
				
			}
			for (int i = 0; i < waitCardList.Count; i++) {
				GameVariable.fightData.FightControlInfo.PrepareCards[i] = (int)waitCardList[i];
			}
		}

		/// <summary>
		/// The object is marked as moving at once, but its path is only applied when movedis
		/// reaches this message. With five queued messages, the last is applied five frames later.
		/// </summary>
		public void move(JsonReceiveData data) {
			moveData.Add(data);
			int id = UtilJson.getInt(data.Data, "objectId");
			if (fightObjList.ContainsKey(id)) {
				fightObjList[id].isMove = true;
			}
		}

		public void movedis() {
			JsonReceiveData junk = null;
			if (moveData.Count > 0) {
				junk = moveData[0] as JsonReceiveData;
				moveData.RemoveAt(0);
			}

			if(junk != null){
				move1(junk);
			}
		}
		/// <summary>
		/// Hands the object its new positionList and starts it at index 0; ids not in the registry
		/// are ignored.
		/// </summary>
		public void move1(JsonReceiveData data) {
			int id = UtilJson.getInt(data.Data, "objectId");
			JsonData point = UtilJson.getData(data.Data, "positionList");
			if (fightObjList.ContainsKey(id)) {
				Data_fightObj data_FightObj = fightObjList[id];
				data_FightObj.MoveJsonData = point;
				data_FightObj.MoveJsonDataIndex = 0;
			}
		}

		/// <summary>
		/// Returns the first Type 6 object of that owner in dictionary order, or null if there is
		/// none.
		/// </summary>
		public Data_fightObj getCrystallBaseByOwn(string own) {
			foreach (Data_fightObj data in fightObjList.Values) {
				if (data.Owner.Equals(own)) {
					if (data.InfoCard.InfoData.Type == 6) {
						return data;
					}
				}
			}
			
			return null;
		}

		public List<GameObject> GetFightList(string own) {
			List<GameObject> gameObjectList = new List<GameObject>();
			foreach (Data_fightObj data in fightObjList.Values) {
				if (data.Owner.Equals(own)) {
					gameObjectList.Add(data.Obj.gameObject);
				}
			}

			return gameObjectList;
		}

		/// <summary>
		/// A request with no reply handler.
		/// </summary>
		public void getFightObject(int objectId) {
			JsonCommand command = new JsonCommand("fight.getFightObject");
			command.appendParam("fightId", GameVariable.fightData.FightID);
			command.appendParam("objectId", objectId);
			GameAuxiliary.sendData(command);
		}

		/// <summary>
		/// Attaches effects for buffAdd entries and destroys them for buffRemove entries. A buff
		/// already on the object is skipped, so an effect is never duplicated. If an effect prefab
		/// fails to load, the whole method returns, so later adds and all removals in that message
		/// are skipped.
		/// </summary>
		public void changeBuffer(JsonReceiveData receiveData) {
			if (UtilJson.hasNode(receiveData.Data, "buffAdd")) {
				JsonData buffAdd = UtilJson.getData(receiveData.Data, "buffAdd");
				if (buffAdd.IsArray) {
					for (int i = 0; i < buffAdd.Count; i++) {
						JsonData singldData = buffAdd[i];
						int id = UtilJson.getInt(singldData, "id");
						int infoId = UtilJson.getInt(singldData, "infoId");
						if (fightObjList.ContainsKey(id)) {
							Data_fightObj data = fightObjList[id];
							if (!data.BuffList.ContainsKey(infoId)) {
								info_skill_buff skillBuffInfo =
									GameData.getInstance.getTableByID<info_skill_buff>(TABLE_NAME.info_skill_buff, infoId);
								bool isWaibu = true;
								// SkillLayer 0 passes false to getSkillPrefab; any other value
								// passes true.
								if (skillBuffInfo.SkillLayer == 0) {
									isWaibu = false;
								}

								GameObject gob = GameAuxiliary.getSkillPrefab(skillBuffInfo.Animation, isWaibu);
								if (gob == null) {
									return;
								}

								gob.transform.parent = data.Obj.transform;
								gob.transform.localScale = new Vector3(1, 1, 1);
								if (data != null) {
									gob.transform.position = (data.Obj.transform.position + skillBuffInfo.Position);
									data._sliderHp.AddBufferName(infoId);
									// The hunshui effect type clears the movement path and stops
									// the object.
									if (skillBuffInfo.EffectType == (int)Skill_Buff_Effect_type.hunshui) {
										data.MoveJsonData = null;
										data.MoveJsonDataIndex = 0;
										data.isMove = false;
									}
								}

								if (GameData.getInstance.skillTargetScale.ContainsKey(skillBuffInfo.Animation)) {
									gob.transform.localScale =
										GameData.getInstance.getSkillTargetScale(skillBuffInfo.Animation);
								}

								gob.name = skillBuffInfo.Animation;
								// The effect's name is remembered so a later death can hide it by
								// name.
								itinfo_skill_buffname = gob.name;
								data.addBuffer(infoId, gob);
							}
						}
					}
				}
			}

			if (UtilJson.hasNode(receiveData.Data, "buffRemove")) {
				JsonData buffRemove = UtilJson.getData(receiveData.Data, "buffRemove");
				if (buffRemove.IsArray) {
					for (int i = 0; i < buffRemove.Count; i++) {
						JsonData singldData = buffRemove[i];
						int id = UtilJson.getInt(singldData, "id");
						int infoId = UtilJson.getInt(singldData, "infoId");
						if (fightObjList.ContainsKey(id)) {
							Data_fightObj data = fightObjList[id];
							if (data != null) {
								if (data.BuffList.ContainsKey(infoId)) {
									GameObject.Destroy(data.BuffList[infoId]);
									data.BuffList.Remove(infoId);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Plays one attack. The attacker stops, its pending path is cleared and it turns toward
		/// the target point. For each skill target whose TargetAnimation is longer than one
		/// character, playHandleAnimation is scheduled after TargetAnimationTime. Attackers missing
		/// from the registry are replaced by their owner's Type 6 object only for Type 4 cards;
		/// otherwise it returns.
		/// </summary>
		public void attackGo(JsonReceiveData data) {
			int objectId = UtilJson.getInt(data.Data, "objectId");
			int infoId = UtilJson.getInt(data.Data, "infoId");
			 int skillInfoId = UtilJson.getInt(data.Data, "skillInfoId");
			string own = UtilJson.getStr(data.Data, "own");
			JsonData fromPoint = UtilJson.getData(data.Data, "fromPoint");
			float fromPointX = UtilJson.getInt(fromPoint, "x");
			int fromPointY = UtilJson.getInt(fromPoint, "y");
			Vector2 localPosition = UtilTools.mapXYToMouseXY(fromPointX, fromPointX, 0, 0);
			JsonData targetPoint = UtilJson.getData(data.Data, "targetPoint");
			float targetPointX = UtilJson.getInt(targetPoint, "x");
			float targetPointY = UtilJson.getInt(targetPoint, "y");
			List<Data_fightObjSkill> fightObjSkillList =
				UtilJsonData.getFightObjSkill(UtilJson.getData(data.Data, "fightObjSkill"));
			info_card_new infoCardTable = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, infoId);
			float[] models = UtilTools.splitFloats(infoCardTable.ModelScale, '|');
			Vector3 objScale = new Vector3(models[0], models[1], models[2]);
			info_skill skillInfo = GameData.getInstance.getTableByID<info_skill>(TABLE_NAME.info_skill, skillInfoId);
			if (skillInfo == null) {
				return;
			}

			if (infoCardTable == null) {
				return;
			}

			Data_fightObj crystallBase = getCrystallBaseByOwn(own);
			if (crystallBase != null) {
				Vector2 localPosition1 =
					new Vector2(crystallBase.Obj.transform.localPosition.x, crystallBase.Obj.transform.localPosition.z);
			}

			Data_fightObj obj = null;
			if (fightObjList.ContainsKey(objectId)) {
				obj = fightObjList[objectId];
				obj.isMove = false;
				obj._sliderHp.ShowSkillName(skillInfoId);
				if (obj.MovePos != null) {
					obj.MovePos.Clear();
				}

				if (obj.IsMove()) {
					obj.MoveJsonData = null;
					obj.MoveJsonDataIndex = 0;
				}
			} else {
				if (infoCardTable.Type == 4) {
					obj = getCrystallBaseByOwn(own);
				} else {
					return;
				}
			}

			Vector3 v = new Vector3(0, 0, 0);
			if (obj != null) {
				Vector2 effectEndPosition1 =
					UtilTools.mapXYToMouseXY(targetPointX , targetPointY , 0, 0);
				Vector3 objlocalPosition = obj.Obj.transform.localPosition;
				UtilJson.rotationGameobjectA( obj.Obj, effectEndPosition1.x ,
					effectEndPosition1.y);
				obj.isMove = false;
				Vector2 effectEndPosition =
					UtilTools.mapXYToMouseXY(targetPointX , targetPointY , 0, 0);
				CocModelPlay cocModelPlay = obj.Obj.GetComponent<CocModelPlay>();
				obj.Obj.transform.LookAt(new Vector3(effectEndPosition.x, 0, effectEndPosition.y));

				if (skillInfo.SelfAnimation.Length > 1) {
					List<Vector3> vector3Info = new List<Vector3>();
					vector3Info.Add(new Vector3(1, 1, 1));
				}
			}

			foreach (Data_fightObjSkill data2 in fightObjSkillList) {
				Data_fightObj targetObj = null;
				Vector3 targetPoint2 = new Vector3(0, 0, 0);
				// TargetType 1 means a target object looked up by TargetId; otherwise targetObj
				// stays null.
				if (data2.TargetType == 1) {
					if (fightObjList.ContainsKey(data2.TargetId)) {
						targetObj = fightObjList[data2.TargetId];
					}
				}

				targetPoint2 = data2.Target.Point;
				Vector2 effectEndPosition = UtilTools.mapXYToMouseXY(targetPoint2.x, targetPoint2.z, 0, 0);
				GameObject crystallObj = null;
				if (crystallObj != null) {
					NGUITools.SetActive(crystallObj, false);
					crystallObj.transform.parent = pool.transform;
					crystallObj.transform.localScale = objScale;
					Vector3 endPostion = new Vector3(effectEndPosition.x, 0, effectEndPosition.y);

					Data_fightObjMove data1 = new Data_fightObjMove(crystallObj, data2.Id, crystallObj.transform.position,
						endPostion,
						skillInfo.ContrailDelayTime, 0, skillInfo.ContrailSpeed);
					if (skillInfo.TargetAnimation.Length > 1) {
						if (targetObj != null) {
							data1.SkillObj = targetObj.Obj;
							data1.SkillInfoIdPosition = new Vector3(0, 0, 0);
						} else {
							data1.SkillObj = pool;
							data1.SkillInfoIdPosition = endPostion;
						}
						data1.SkillInfoId = skillInfoId;
						data1.SkillScale = objScale;
					}
					if (!fightObjMoveList.ContainsKey(data1.Id)) {
						fightObjMoveList.Add(data1.Id, data1);
					}
					
				}

				// With a target object, the effect is hung on it with list (0,0,0),(1,1,1).
				// Without one, it goes on pool with a one-element list holding the attacker's
				// model scale.
				if (skillInfo.TargetAnimation.Length > 1) {
					if (targetObj != null) {
						List<Vector3> vector3Info = new List<Vector3>();
						vector3Info.Add(new Vector3(0, 0, 0));
						vector3Info.Add(new Vector3(1, 1, 1));
						InvokeManager.addTimeCount4(playHandleAnimation, skillInfo.TargetAnimationTime, 1, targetObj.Obj, skillInfo.TargetAnimation, vector3Info, true);
					}else {
                        
                        List<Vector3> vector3Info = new List<Vector3>();
                        vector3Info.Add(objScale);
                        InvokeManager.addTimeCount4(playHandleAnimation, skillInfo.TargetAnimationTime, 1, pool, skillInfo.TargetAnimation, vector3Info, true);
					}
				}
			}
		}

		/// <summary>
		/// The first list element is passed as the third argument to both getSkillPrefab and
		/// addAnimation, and the second element is addAnimation's last argument. A one-element list
		/// makes that last argument zero unless skillTargetScale has an entry for the effect name,
		/// which wins over both.
		/// </summary>
		void playHandleAnimation(GameObject obj, string name, List<Vector3> ver3, bool isBool) {
			if (obj != null) {
				Vector3 action;
				if (ver3.Count < 2) {
					action = Vector3.zero;
				} else {
					action = ver3[1];
				}

				GameObject frameObj = GameAuxiliary.getSkillPrefab(name, obj, ver3[0], isBool);
				if (GameData.getInstance.skillTargetScale.ContainsKey(name)) {
					action = GameData.getInstance.getSkillTargetScale(name);
				}

				if (frameObj != null) {
					GameAuxiliary.addAnimation(obj, frameObj, ver3[0], action);
				}
			}
		}

		/// <summary>
		/// Parses the attacker id and skill list only; nothing is changed locally.
		/// </summary>
		public void attack(JsonReceiveData data) {
			int objectId = UtilJson.getInt(data.Data, "objectId");
			List<Data_fightObjSkill> fightObjSkillList =
				UtilJsonData.getFightObjSkill(UtilJson.getData(data.Data, "fightObjSkill"));
		}

		/// <summary>
		/// Updates each listed object's hp bar through BeHit and flashes it red; ids not in the
		/// registry are skipped.
		/// </summary>
		public void changeHp(JsonReceiveData data) {
			JsonData hpChange = UtilJson.getData(data.Data, "hpChange");
			if (hpChange.IsArray) {
				for (int i = 0; i < hpChange.Count; i++) {
					JsonData singleData = hpChange[i];
					int hp = UtilJson.getInt(singleData, "hp");
					int id = UtilJson.getInt(singleData, "id");
					int maxHp = UtilJson.getInt(singleData, "maxHp");
					if (fightObjList.ContainsKey(id)) {
						Data_fightObj data_FightObj = fightObjList[id];
						SliderHp sliderHp = data_FightObj.Obj.GetComponentInChildren<SliderHp>();
						if (sliderHp != null) {
							sliderHp.BeHit(hp, maxHp);
						}
						info_card_new infoCardTable =
							GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, data_FightObj.InfoID);
						data_FightObj.startShowColor(Util_string_color.getColors(Color_TYPE.RED));
					}
				}
			}
		}

		/// <summary>
		/// Only reports the success flag back to sendDataWait; the marker is placed later by put.
		/// </summary>
		public bool putNotify(ReceiveData data) {
			bool isSuccess = data.isSuccess();

			return data.isSuccess();
		}

		/// <summary>
		/// Removes only the storyIndex timer; the two energy timers are cancelled only through
		/// removeInvokeManager.
		/// </summary>
		void OnDestroy() {
			InvokeManager.removeTimeCount(storyIndex);
		}

		/// <summary>
		/// Decides whether a story drop point is allowed. The point is shifted by the map_drop
		/// CoordinateOff, given as "x|z", and turned into a map cell, which must pass setEdges with
		/// zero spread. fangbingquyu.isBangBin then gives the answer. For example, pos (1.2, 0,
		/// 3.4) with offset "0.5|-1" is converted from (1.7, 2.4).
		/// </summary>
		public bool isStoryFieldEmpty(Vector3 pos) {
			info_story currScene = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
			// Both table lookups parse string fields as ints, so non-numeric MapStr or Mapdrop
			// text throws.
			info_scene scene =
				GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, Int32.Parse(currScene.MapStr));
			info_map_drop currDrop =
				GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, Int32.Parse(scene.Mapdrop));
			float[] f = UtilTools.splitFloats(currDrop.CoordinateOff, '|');
			Vector2 point1 = UtilTools.mouseXYToMapXY(pos.x + f[0], pos.z + f[1], 0, 0);
			int putX = (int)point1.x;
			int putY = (int)point1.y;
			if (setEdges(putX, putY, 0, 0)) {
				if (_fangBing.isBangBin(pos, GameVariable.storyCurrentId, eventidList)) {
					return true;
				}

				return false;
			}
			return false;
		}

		/// <summary>
		/// Turns the point into a map cell and checks it against the drop-zone rectangles of
		/// registered objects. A point inside a rectangle, with bounds inclusive and z compared to
		/// Y1 and Y2, gives false. An empty registry gives true.
		/// </summary>
		public bool IsFieldEmpty(Vector3 pos, float width, float height, CardInfoSaver infoSaver) {
			Vector2 point1 = UtilTools.mouseXYToMapXY(pos.x, pos.z, 0, 0);
			int putX = (int)point1.x;
			int putY = (int)point1.y;
			foreach (Data_fightObj fightObj in fightObjList.Values) {
				if (fightObj.IsRect) {
					float drawPoint = 0;
					Log.log("================" + drawPoint);
					float drawY = 0;
					if (setEdges(putX, putY, (int)drawPoint, (int)drawY)) {
						if (fightObj.X1 <= pos.x && pos.x <= fightObj.X2 && fightObj.Y1 <= pos.z && pos.z <= fightObj.Y2) {
							Log.log("不可以放兵");
							return false;
						}
					} else {
						return false;
					}
				} else {
					if (fightObj.IsRect) {
						Log.log("itData_fightObj " + fightObj.Id + " " + fightObj.InfoID + " " + fightObj.Owner);
						if (fightObj.X1 <= pos.x && pos.x <= fightObj.X2 && fightObj.Y1 <= pos.z && pos.z <= fightObj.Y2) {
							return false;
						}
					}
				}

				return true;
			}

			return true;
		}

		/// <summary>
		/// a is checked against GetLength(1) and b against GetLength(0), and then the cell and
		/// eight neighbours at distance putX/putY must all pass checkMapSingle. With zero spread
		/// only the cell itself is tested. b must be strictly positive, so (3, 0) fails while (3,
		/// 1) can pass.
		/// </summary>
		private bool setEdges(int a, int b, int putX, int putY) {
			int maxX = UtilFight.MapListCopy.GetLength(0);
			int maxY = UtilFight.MapListCopy.GetLength(1);
			if (a >= 0 && b >= 0
			          && a - putX >= 0 && b - putX > 0 && b - putY >= 0
			          && b - putY >= 0 && a < maxY && b < maxX
			          && UtilFight.checkMapSingle(a, b)
			          && UtilFight.checkMapSingle(a + putX, b)
			          && UtilFight.checkMapSingle(a - putX, b)
			          && UtilFight.checkMapSingle(a, b + putX)
			          && UtilFight.checkMapSingle(a, b - putX)
			          && UtilFight.checkMapSingle(a + putX, b - putY)
			          && UtilFight.checkMapSingle(a + putX, b + putY)
			          && UtilFight.checkMapSingle(a - putX, b + putY)
			          && UtilFight.checkMapSingle(a - putX, b - putY)) {
				Log.log("可以放兵");
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// A null exception means the recording finished, and only then is the tip shown.
		/// </summary>
		private void recordFinishedHandler(Exception ex) {
			if (ex == null) {
				UtilTips.showTips(GameTranslation.getTranslationStr(800100), true);
			}
		}
		/// <summary>
		/// Passes the frame time to the bottom bar when it exists.
		/// </summary>
		public void ShowFPS(float time) {
			if (bottomUi != null) {
				bottomUi.ShowFPS(time);
			}
		}

		static bool isBoolss = true;
		/// <summary>
		/// Sets a static flag shared by every instance.
		/// </summary>
		public static void isStartCamear(bool isbool) {
			isBoolss = isbool;
		}
		void SumStartGame() {
		}
		void SumcompleteGame() {
		}
		
		/// <summary>
		/// Maps total memory to a tier: 2000 or more gives 3, above 1000 and below 2000 gives 2,
		/// and anything else gives 1. So exactly 1000 gives 1, and 1500 gives 2.
		/// </summary>
		int GetVedio() {
			int totalMemory = GameVariable.GetTotalMemory();
            if (totalMemory >= 2000)
            {
	            return 3;
            }else if (totalMemory < 2000 && totalMemory > 1000)
            {
	            return 2;
            }
            return 1;
		}
		/// <summary>
		/// Keeps the first list it receives, by reference, while listDaoda is empty, and returns
		/// the public daodaWeiZhi flag, which is set outside this method.
		/// </summary>
		public bool daodaweizhi(List<float> list) {
			if (listDaoda.Count == 0) {
				listDaoda = list;
			}
			return daodaWeiZhi;
		}
		/// <summary>
		/// True when a story object with this numeric name has died.
		/// </summary>
		public bool zhidingenemy(int id) { 
			if (monsterDead.Contains(id)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// True when info_event has a row for this id.
		/// </summary>
		public bool zhidingNumenemy(int id) { 
			if (GameData.getInstance.getTableByID<info_event>(TABLE_NAME.info_event, id) != null) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when a story monster with this id was spawned.
		/// </summary>
		public bool zhidingCreatenemy(int id) { 
			if (monsterCreat.Contains(id)) {
				return true;
			}
			return false;
		}
	}
}
