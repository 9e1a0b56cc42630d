/*
 * Static helpers shared across the game. They stamp outgoing JSON commands with session fields and
 * pass them to UtilConnection. They also load or instantiate assets from Resources under fixed
 * folder paths, adjust the parent, transform and layer of what they load, and react to server
 * error records. Every send helper calls addCmdIndex first except sendData and the type-taking
 * overload with a nonzero type, so each such send uses up one value of the shared
 * GameVariable.commandIndex counter. The pingIndex field links startPing to endPing.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WW;

public class GameAuxiliary
{
	/// <summary>
	/// Handle returned by InvokeManager.addTimeCount in startPing; endPing passes it back to stop
	/// the repeating call.
	/// </summary>
	private static int pingIndex = 0;

	/// <summary>
	/// Anchor object created by the positioned getSkillPrefab; each call replaces this reference
	/// with a new anchor.
	/// </summary>
	private static GameObject target;

	private static List<string> list = new List<string>();

	/// <summary>
	/// Each add helper appends one parameter and returns the same command, so calls can be chained;
	/// the value is read at call time.
	/// </summary>
	public static JsonCommand addTokenId(JsonCommand command)
	{
		command.appendParam("token", GameVariable.playerToken);
		return command;
	}

	public static JsonCommand addCmdIndex(JsonCommand command)
	{
		// Post-increment: the command gets the current counter and the counter then advances, e.g.
		// commandIndex 5 puts cmdIndex 5 on this command and leaves 6 for the next one.
		command.appendParam("cmdIndex", GameVariable.commandIndex++);
		return command;
	}

	public static JsonCommand addUserID(JsonCommand command)
	{
		command.appendParam("userId", GameVariable.getPlayer().UserID);
		return command;
	}

	public static JsonCommand addRoleID(JsonCommand command)
	{
		command.appendParam("roleId", GameVariable.Roler.Data.RoleId);
		return command;
	}

	public static JsonCommand addLogin(JsonCommand command)
	{
		return command;
	}

	/// <summary>
	/// Sends with getPower_BlackCall as the reply handler, a 10 second wait and type 2.
	/// </summary>
	public static bool sendDataWait(JsonCommand data)
	{
		data = addCmdIndex(data);
		UtilConnection.sendDataWait(data, new Func<ReceiveData, bool>(getPower_BlackCall), 10f, 2);
		return true;
	}

	/// <summary>
	/// A call with exactly two arguments binds here rather than to the overload whose type defaults
	/// to 0, because C# prefers the candidate that needs no omitted optional arguments.
	/// </summary>
	public static bool sendDataWait(JsonCommand data, Func<ReceiveData, bool> methodCall)
	{
		data = addCmdIndex(data);
		UtilConnection.sendDataWait(data, methodCall, 10f, 2);
		return true;
	}

	/// <summary>
	/// Reply handler that logs only successful replies, as a warning, and returns false in every
	/// case.
	/// </summary>
	public static bool getPower_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.warn(string.Concat("getPower_BlackCall ", data, ""));
		}
		return false;
	}

	/// <summary>
	/// Only type 0 gets a cmdIndex; any other type sends the command as given, and no wait time is
	/// passed on.
	/// </summary>
	public static bool sendDataWait(JsonCommand data, Func<ReceiveData, bool> methodCall, int type = 0)
	{
		if (type == 0)
		{
			data = addCmdIndex(data);
		}
		UtilConnection.sendDataWait(data, methodCall, type);
		return true;
	}

	/// <summary>
	/// Calls GameInit.initConnect with gameServerUrl and port 8081 before each send, then waits the
	/// given time.
	/// </summary>
	public static bool sendDataWait(JsonCommand data, Func<ReceiveData, bool> methodCall, float waitTime, int type = 2)
	{
		data = addCmdIndex(data);
		string str = GameLoadInitial.gameServerUrl;
		int num = 8081;
		GameInit.initConnect(str, num);
		UtilConnection.sendDataWait(data, methodCall, waitTime, type);
		return true;
	}

	public static bool sendDataWait_ad(JsonCommand data, Func<ReceiveData, bool> methodCall)
	{
		data = addCmdIndex(data);
		// Swaps the /armyMain/ path segment for /adUser/, e.g. a gameServerUrl ending in
		// :10001/armyMain/json becomes one ending in :10001/adUser/json, which is then connected
		// with port 8081.
		string str = GameLoadInitial.gameServerUrl.Replace("/armyMain/", "/adUser/");
		int num = 8081;
		GameInit.initConnect(str, num);
		UtilConnection.sendDataWait(data, methodCall, 10f, 2);
		return true;
	}

	/// <summary>
	/// Sends with type 1 and adds no cmdIndex, unlike the other send helpers.
	/// </summary>
	public static bool sendData(JsonCommand data)
	{
		UtilConnection.sendData(data, 1);
		return true;
	}

	/// <summary>
	/// Goes through UtilConnection.sendDataWait with type 2 and no wait time; the one-argument
	/// overload below sends without a reply handler, using type 0.
	/// </summary>
	public static bool sendDataHttp(JsonCommand data, Func<ReceiveData, bool> methodCall)
	{
		data = addCmdIndex(data);
		UtilConnection.sendDataWait(data, methodCall, 2);
		return true;
	}

	public static bool sendDataHttp(JsonCommand data)
	{
		data = addCmdIndex(data);
		UtilConnection.sendData(data, 0);
		return true;
	}

	public static void LoadScene(string Map_name, LoadSceneMode mode)
	{
		SceneManager.LoadScene(Map_name, mode);
	}

	public static void UnloadScene(string Map_name)
	{
		// UnloadSceneAsync returns at once, and the scene is gone only when the async operation
		// finishes; the operation is not handed back to the caller.
		SceneManager.UnloadSceneAsync(Map_name);
	}

	/// <summary>
	/// Returns the prefab asset itself, not an instance; createScene relies on this and lets
	/// NGUITools.AddChild do the instantiating, while getScenePrefab_2 is the instantiating
	/// variant.
	/// </summary>
	public static GameObject getScenePrefab(string Scene_name)
	{
		return Resources.Load(string.Concat("Prefab/UIScene/", Scene_name)) as GameObject;
	}

	public static GameObject getScenePrefab_2(string Scene_name)
	{
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/UIScene/", Scene_name))) as GameObject;
	}

	public static GameObject getModelPrefab(string modelName)
	{
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/model/", modelName))) as GameObject;
	}

	/// <summary>
	/// Like getScenePrefab and getPrefabPet, this returns the asset without instantiating it, so
	/// the caller must instantiate before placing it.
	/// </summary>
	public static GameObject getTeXiaofab(string _name)
	{
		return Resources.Load("Prefab/texiao/" + _name) as GameObject;
	}

	public static GameObject getMonsterfab(string _name)
	{
		return UnityEngine.Object.Instantiate(Resources.Load("Prefab/Monster/" + _name)) as GameObject;
	}

	public static GameObject getNPCfab(string _name)
	{
		return UnityEngine.Object.Instantiate(Resources.Load("Prefab/NPC/" + _name)) as GameObject;
	}

	public static GameObject getPlayerfab(string _name)
	{
		return UnityEngine.Object.Instantiate(Resources.Load("Prefab/" + _name)) as GameObject;
	}

	/// <summary>
	/// Instantiates the model and makes it a child of modelParent at local origin with unit scale.
	/// It then starts the animation, attaches a ModelPlay set up with a fixed name, and applies
	/// layer 8 through NGUITools.SetLayer. The prefab must carry an Animation component, since
	/// GetComponent otherwise returns null and setting playAutomatically throws.
	/// </summary>
	public static GameObject getModelPrefab(GameObject modelParent, string modelStr)
	{
		GameObject modelPrefab = GameAuxiliary.getModelPrefab(modelStr);
		modelPrefab.transform.parent = modelParent.transform;
		modelPrefab.transform.localPosition = new Vector3(0f, 0f, 0f);
		modelPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
		modelPrefab.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		modelPrefab.GetComponent<Animation>().playAutomatically = true;
		ModelPlay modelPlay = modelPrefab.AddComponent<ModelPlay>();
		modelPlay.initName("nanjianke");
		modelPlay.go();
		NGUITools.SetLayer(modelPrefab, 8);
		return modelPrefab;
	}

	public static GameObject getModelPrefab(GameObject modelParent, job_type job, sex_type sex)
	{
		// Looks up the info_role row whose id is the job's integer value and asks it for the model
		// name for the given sex.
		string modelStr = GameData.getInstance.getTableByID<info_role>(TABLE_NAME.info_role, (int)job).getModelStr(sex);
		return GameAuxiliary.getModelPrefab(modelParent, modelStr);
	}

	public static void addAnimation(GameObject father, GameObject animation)
	{
		Vector3 zero = new Vector3(0f, 0f, 0f);
		GameAuxiliary.addAnimation(father, animation, zero, new Vector3(1f, 1f, 1f));
	}

	/// <summary>
	/// Parents animation to father, copies father's world rotation, and writes scale into the
	/// localScale of every Transform in the hierarchy, root included. Since each level gets the
	/// same local scale, it compounds: a scale of 2 gives a direct child a scale of 4 relative to
	/// father.
	/// </summary>
	public static void addAnimation(GameObject father, GameObject animation, Vector3 offset, Vector3 scale)
	{
		if (animation != null && father != null)
		{
			animation.transform.parent = father.transform;
			if (animation != null)
			{
				animation.transform.rotation = father.transform.rotation;
				Transform[] componentsInChildren = animation.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.transform.localScale = scale;
				}
			}
		}
	}

	public static GameObject getSkillPrefab(string skillName, GameObject parent, Vector3 _point, bool isSkillLayer = true)
	{
		// These two skill names also shake the camera: the flag is set now and again 0.2 s later,
		// then cleared at shakeCameraTime + 0.2 s, e.g. a shakeCameraTime of 0.5 ends the shake
		// 0.7 s after this call.
		if (skillName == "skill_contrail_20201" || skillName == "skill_target_602")
		{
			DTime.ExecuteAfterSeconds(0.2f, () =>
			{
				GameVariable.shakeCamera = true;
			});
			GameVariable.shakeCamera = true;
			DTime.ExecuteAfterSeconds(GameVariable.shakeCameraTime + 0.2f, () =>
			{
				GameVariable.shakeCamera = false;
			});
		}
		// A new anchor child of parent at local offset _point fixes the spawn spot; the effect is
		// instantiated at the anchor's world position but is not parented to it.
		GameAuxiliary.target = new GameObject(skillName + "point");
		GameAuxiliary.target.transform.parent = parent.transform;
		GameAuxiliary.target.transform.localPosition = Vector3.zero + _point;
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/skill/", skillName)), GameAuxiliary.target.transform.position, Quaternion.identity) as GameObject;
		obj.layer = 15;
		// GetComponentsInChildren includes the root, so this loop puts the whole hierarchy on
		// layer 15.
		Transform[] componentsInChildren = obj.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = 15;
		}
		// A per-skill scale from GameData overrides the prefab's own scale when the skill name has
		// an entry.
		if (GameData.getInstance.skillTargetScale.ContainsKey(skillName))
		{
			obj.transform.localScale = GameData.getInstance.getSkillTargetScale(skillName);
		}
		if (obj)
		{
			return obj;
		}
		return null;
	}

	public static GameObject getSkillPrefab(string skillName, bool isSkillLayer = true)
	{
		if (skillName == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/skill/", skillName))) as GameObject;
		obj.layer = 15;
		Transform[] componentsInChildren;
		int i;
		// The root gets layer 15 first, but the loop also visits the root, so with isSkillLayer
		// false the whole hierarchy, root included, ends on layer 0.
		if (isSkillLayer)
		{
			componentsInChildren = obj.GetComponentsInChildren<Transform>();
			for (i = 0; i < componentsInChildren.Length; i++)
			{
				componentsInChildren[i].gameObject.layer = 15;
			}
		}
		else
		{
			componentsInChildren = obj.GetComponentsInChildren<Transform>();
			for (i = 0; i < componentsInChildren.Length; i++)
			{
				componentsInChildren[i].gameObject.layer = 0;
			}
		}
		if (GameData.getInstance.skillTargetScale.ContainsKey(skillName))
		{
			obj.transform.localScale = GameData.getInstance.getSkillTargetScale(skillName);
		}
		return obj;
	}

	public static GameObject getCardDeadPrefab(string name)
	{
		if (name == string.Empty)
		{
			return null;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/cardDead/" + name)) as GameObject;
		gameObject.layer = 15;
		Transform[] componentsInChildren = gameObject.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = 15;
		}
		return gameObject;
	}

	/// <summary>
	/// Assigns the enum's integer value as the layer of the object and each descendant, so
	/// layerString values must be valid layer indices from 0 to 31.
	/// </summary>
	public static void changeLayer(GameObject it, layerString layerStr)
	{
		Transform[] componentsInChildren = it.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = (int)layerStr;
		}
	}

	/// <summary>
	/// Assigning transform.parent keeps the world position; only the local scale is reset to 1
	/// before the layer is applied to the whole hierarchy.
	/// </summary>
	public static GameObject getPrefab(string prefabname, GameObject itParent, layerString layerStr)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/", prefabname))) as GameObject;
		if (itParent != null)
		{
			obj.transform.parent = itParent.transform;
		}
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		GameAuxiliary.changeLayer(obj, layerStr);
		return obj;
	}

	public static GameObject getPrefabKuangUI(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Texture/ui/biankuang/", prefabname))) as GameObject;
	}

	/// <summary>
	/// SetParent with one argument keeps the world position, as the parent property does; unlike
	/// the layer-taking overload, this one leaves layers untouched.
	/// </summary>
	public static GameObject getPrefab(string prefabname, GameObject itParent)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/", prefabname))) as GameObject;
		if (itParent != null)
		{
			obj.transform.SetParent(itParent.transform);
		}
		obj.transform.localScale = Vector3.one;
		return obj;
	}

	public static GameObject getPrefabWuQi(string prefabname, GameObject itParent)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		// The asset is loaded typed so its stored root position, rotation and scale can be
		// reapplied as local values under itParent, keeping the prefab's authored offset relative
		// to the new parent; with no parent the instance keeps its instantiated transform.
		GameObject gameObject = Resources.Load<GameObject>(string.Concat("Prefab/WuQi/", prefabname));
		GameObject gameObject1 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
		if (itParent != null)
		{
			gameObject1.transform.SetParent(itParent.transform);
			gameObject1.transform.localPosition = gameObject.transform.position;
			gameObject1.transform.localRotation = gameObject.transform.rotation;
			gameObject1.transform.localScale = gameObject.transform.localScale;
		}
		return gameObject1;
	}

	public static GameObject getPrefabItem(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/Item/", prefabname))) as GameObject;
		// Items are shown at half size, whatever scale the prefab stores.
		obj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		return obj;
	}

	public static GameObject getPrefabGroundItem(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("Prefab/GroundItem/" + prefabname)) as GameObject;
		// Logs the requested name when the as-cast yields null, which happens when the loaded
		// asset is not a GameObject.
		if (obj == null)
		{
			Log.error(prefabname);
		}
		return obj;
	}

	/// <summary>
	/// Same as the two-argument getPrefab, but also snaps the instance to the parent's local
	/// origin.
	/// </summary>
	public static GameObject getPrefab_2d(string prefabname, GameObject itParent)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/", prefabname))) as GameObject;
		if (itParent != null)
		{
			obj.transform.parent = itParent.transform;
		}
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
		return obj;
	}

	public static GameObject getPrefabPet(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return Resources.Load(string.Concat("Prefab/Pet/", prefabname)) as GameObject;
	}

	public static GameObject getPrefabGuoTu(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/GuoTu/", prefabname))) as GameObject;
	}

	public static GameObject getPrefabUI_Guild(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/Global/guild/", prefabname))) as GameObject;
	}

	public static GameObject getPrefabUI(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/Global/ui/", prefabname))) as GameObject;
	}

	public static GameObject getPrefabGlobal(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/Global/", prefabname))) as GameObject;
	}

	public static GameObject getPrefab(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load(string.Concat("Prefab/", prefabname))) as GameObject;
	}

	public static Sprite getResHangHuiSprite(string SpriteName)
	{
		if (SpriteName == string.Empty)
		{
			return null;
		}
		return Resources.Load<Sprite>(string.Concat("Texture/hanghui/", SpriteName));
	}

	/// <summary>
	/// Resources.Load returns null when no sprite exists at UI/num, and the name is then logged;
	/// the Map and _2 variants below follow the same pattern with other folders.
	/// </summary>
	public static Sprite getResSprite(string SpriteName)
	{
		if (SpriteName == string.Empty)
		{
			return null;
		}
		Sprite sprite = Resources.Load<Sprite>(string.Concat("UI/num/", SpriteName));
		if (sprite == null)
		{
			Log.error(SpriteName);
		}
		return sprite;
	}

	public static Sprite getResSpriteMap(string SpriteName)
	{
		if (SpriteName == string.Empty)
		{
			return null;
		}
		Sprite sprite = Resources.Load<Sprite>(string.Concat("Texture/mapImage/", SpriteName));
		if (sprite == null)
		{
			Log.error(SpriteName);
		}
		return sprite;
	}

	public static Sprite getResSprite_2(string SpriteName)
	{
		if (SpriteName == string.Empty)
		{
			return null;
		}
		Sprite sprite = Resources.Load<Sprite>(string.Concat("Texture/gongyong/", SpriteName));
		if (sprite == null)
		{
			Log.error(SpriteName);
		}
		return sprite;
	}

	public static void setResHangHuiSprite(Sprite isss, string SpriteName)
	{
		if (SpriteName != string.Empty)
		{
			isss = Resources.Load<Sprite>(string.Concat("Texture/hanghui/", SpriteName));
		}
	}

	/// <summary>
	/// Clones an object already in hand rather than loading one, then parents it and zeroes its
	/// local position with unit scale; null input returns null.
	/// </summary>
	public static GameObject getPrefabUilizi(GameObject obj, GameObject itParent)
	{
		if (obj == null)
		{
			return null;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(obj);
		if (itParent != null)
		{
			gameObject.transform.parent = itParent.transform;
		}
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		return gameObject;
	}

	/// <summary>
	/// Instantiates from Prefab/model/baoXiang and puts the whole hierarchy on layer 14; the
	/// overload below also parents the result, after the layer change.
	/// </summary>
	public static GameObject getBaoXiangPrefab(string prefabname)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("Prefab/model/baoXiang/" + prefabname)) as GameObject;
		obj.layer = 14;
		Transform[] componentsInChildren = obj.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = 14;
		}
		return obj;
	}

	public static GameObject getBaoXiangPrefab(string prefabname, GameObject itParent)
	{
		if (prefabname == string.Empty)
		{
			return null;
		}
		GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("Prefab/model/baoXiang/" + prefabname)) as GameObject;
		obj.layer = 14;
		Transform[] componentsInChildren = obj.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = 14;
		}
		if (itParent != null)
		{
			obj.transform.parent = itParent.transform;
		}
		return obj;
	}

	/// <summary>
	/// Places the shared ExitButton prefab under exitGOB at local origin and lets
	/// ExitButton.initPos anchor it to the given side and position.
	/// </summary>
	public static GameObject addExitButton(GameObject exitGOB, UIAnchor.Side side, bool isBack, Vector2 pos, int width = 64)
	{
		GameObject prefab = GameAuxiliary.getPrefab("Global/ExitButton", exitGOB);
		prefab.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		prefab.GetComponent<ExitButton>().initPos(exitGOB, side, true, pos, 64);
		return prefab;
	}

	/// <summary>
	/// Needs GameVariable.sceneFather; without it the call only logs and returns null.
	/// NGUITools.AddChild instantiates the prefab under sceneFather, and the main UI scene is also
	/// recorded in SceneManagers.MainUI.
	/// </summary>
	public static GameObject createScene(string Scene_name)
	{
		if (GameVariable.sceneFather != null)
		{
			GameObject gameObject = NGUITools.AddChild(GameVariable.sceneFather, GameAuxiliary.getScenePrefab(Scene_name));
			if (Scene_name.Equals("1_Main_Ui"))
			{
				SceneManagers.MainUI = gameObject;
			}
			// Renaming gives the instance exactly Scene_name as its name, without the suffix
			// Instantiate adds.
			gameObject.name = Scene_name;
			return gameObject;
		}
		Log.log("场景加载失败............");
		return null;
	}

	/// <summary>
	/// Uses an object already in the scene, found by a tag equal to Scene_name, and recentres it at
	/// its parent's origin.
	/// </summary>
	public static GameObject createScene_2(string Scene_name)
	{
		GameObject gameObject = GameObject.FindWithTag(Scene_name);
		gameObject.transform.localPosition = Vector3.zero;
		return gameObject;
	}

	public static void disErrorInfo(system_error error)
	{
		// && binds tighter than ||, so this returns for a null error, for Id 100, or for any Id of
		// 209 or more while CQGameVariable.isPrintError is false; e.g. Id 150 always continues, Id
		// 300 only when isPrintError is true.
		if (error == null || error.Id == 100 || error.Id >= 209 && !CQGameVariable.isPrintError)
		{
			return;
		}
		switch ((CODE_TYPE)error.Type)
		{
			case CODE_TYPE.SLIENT:
			{
				Debug.LogError(error.Content);
				break;
			}
			case CODE_TYPE.TIP:
			{
				// Ids 510 and 1316 each keep a flag: the first occurrence shows nothing and only
				// sets the flag, and later ones show the tip. Every other TIP id shows at once.
				if (error.Id == 510)
				{
					if (CQGameVariable.LoginEdZuiDui)
					{
						UGUIUtilTips.showTips(error.Content, true);
					}
					CQGameVariable.LoginEdZuiDui = true;
				}
				if (error.Id == 1316)
				{
					if (CQGameVariable.LoginEdGuild)
					{
						UGUIUtilTips.showTips(error.Content, true);
					}
					CQGameVariable.LoginEdGuild = true;
				}
				else if (error.Id != 510 && error.Id != 1316)
				{
					UGUIUtilTips.showTips(error.Content, true);
				}
				break;
			}
			case CODE_TYPE.ALERT:
			{
				Debug.LogError("错误提示");
				break;
			}
		}
		// Runs for every error that passed the filter, whatever its Type.
		GameAuxiliary.updateErrorData(error);
		// Id 222 resets the stored FightID to 0 unless a story fight is running.
		if (error.Id == 222)
		{
			Log.error("战斗不存在");
			if (!GameVariable.storyFight)
			{
				GameVariable.fightData.FightID = 0;
			}
		}
	}

	public static void disErrorCode(ReceiveData data)
	{
		if (!data.Service.Equals("user.ping") && !data.Service.Equals("fight.ping"))
		{
			data.Service.Equals("role.ping");
		}
	}

	public static void startPing()
	{
		// Schedules sendPing once per second with no end; the handle is kept so endPing can cancel
		// it, and a second startPing overwrites the first handle.
		GameAuxiliary.pingIndex = InvokeManager.addTimeCount(new Action(GameAuxiliary.sendPing), 1f, InvokeManager.FOREVER);
	}

	public static void sendPing()
	{
	}

	public static void endPing()
	{
		InvokeManager.removeTimeCount(GameAuxiliary.pingIndex);
	}

	public static FightData getFightData()
	{
		return GameVariable.fightData;
	}

	private static void updateErrorData(system_error error)
	{
		if (error != null && error.Operation == 0)
		{
			switch ((errorUpdateType)error.UpdateType)
			{
				case errorUpdateType.errorUpdateType_no_0:
				{
					break;
				}
				case errorUpdateType.errorUpdateType_player_1:
				{
					break;
				}
				case errorUpdateType.errorUpdateType_bags_2:
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// qualityIds 0 keeps the text plain; any other value is cast to colorType and wraps tip in
	/// that quality's colour. The result, after a fixed prefix and followed by addstr, is shown as
	/// a tip and also posted to the system chat.
	/// </summary>
	public static void LogDuihuanTips(string tip, int qualityIds = 0, string addstr = "")
	{
		string qualityColorsUGUIStringLable = "";
		if (qualityIds == 0)
		{
			qualityColorsUGUIStringLable = tip;
		}
		else
		{
			qualityColorsUGUIStringLable = GameColor.getQualityColorsUGUIStringLable((colorType)qualityIds, tip);
		}
		string str = string.Concat("恭喜你获得", qualityColorsUGUIStringLable, addstr);
		UGUIUtilTips.showTips(str, true);
		CQGameSet.addSysTemChat(str);
	}

	/// <summary>
	/// Only type 1 yields a material, a new copy of Materials/gray on each call; every other type
	/// returns null.
	/// </summary>
	public static Material GetMaterials(int type)
	{
		if (type != 1)
		{
			return null;
		}
		return UnityEngine.Object.Instantiate(Resources.Load("Materials/gray")) as Material;
	}

	/// <summary>
	/// obj must carry a UI Image; each call assigns it a fresh gray material copy.
	/// </summary>
	public static void ChangeImageGray(GameObject obj)
	{
		obj.GetComponent<Image>().material = GameAuxiliary.GetMaterials(1);
	}
}
