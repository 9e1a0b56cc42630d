using ICSharpCode.SharpZipLib.GZip;
using LitJson;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Umeng;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WW;
using WW.Navigation;
using Debug = UnityEngine.Debug;
using N = UnityEngine.AI.NavMeshAgent;
public class BriraTroHelper : MonoBehaviour
{

	public static BriraTroHelper Instance;

	public GameObject loginObj;

	public D_SoundManager itD_SoundManager;
	static cq_info_guildbase _info_name = new cq_info_guildbase();
	public static float time = 0;
	public static int index;
	private static int leaderIdSelf = 0; //组队的队长 is
	private int aa = 10;
	private bool mainBg;
	private bool istrue;

	private static GameObject go = null;

	private static Dictionary<string, string> mAssets = null;
	private static Dictionary<string, AssetBundle> mUsedBundles = new Dictionary<string, AssetBundle>();
	public bool zhengzaiguotu = false;//要跳转
	static byte[] mTempBuffer = new byte[4096];
	Dictionary<int, string> AllStoreidDict = new Dictionary<int, string>();////2020-05-26 新手指引
	private void Awake()
	{
		Instance = this;
		time = Time.realtimeSinceStartup + 20f;
		mAssets = new Dictionary<string, string>();
	}
	void Start()
	{
		getAllStoreid_1();//2020-05-26 新手指引
	}

	void ceshi()
	{

	}
    public void OpenLogion()
    {
        if (loginObj == null)
            return;
        loginObj.gameObject.SetActive(true);
    }
    public void CloseLogion()
    {
        if (loginObj == null)
            return;
        loginObj.gameObject.SetActive(false);
    }
    public void OnStart()
	{
		Log.log(aa);
		//加载技能cd读表
		CQGameVariable.skillCdTime = UtilEnum.getSystemValueFloat("skill.CdTime") / 1000;
		CQGameVariable.pickCdTime = UtilEnum.getSystemValueFloat("skill.CdTime") / 5000;
		CQGameVariable.pickChuShiCdTime = CQGameVariable.pickCdTime;
	}


	void FixedUpdate()
	{

	}
	/// <summary>公会数据专用</summary>
	public static cq_info_guildbase getcq_info_guildbase(int id = 1)
	{

		_info_name = GameData.getInstance.getTableByID<cq_info_guildbase>(TABLE_NAME.cq_info_guildbase, id);
		if (_info_name != null)
		{
			return _info_name;
		}
		else
		{
			Log.error("没有读到公会数据表");
		}
		return null;
	}

	/// <summary>获取技能的cd时间</summary>
	public float getSkillCDTime(int skillId)
	{
		cq_info_magic itcq_info_magci = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, GetSkillIdZuiZhong(skillId));
		if (itcq_info_magci != null)
		{
			return (itcq_info_magci.ColdTime / 1000f);
		}
		return 0;
	}
	/// <summary>获取攻击范围</summary>
	public float getSkillAttDis(int skillId)
	{
		cq_info_magicatt itcq_info_magicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId / 100);
		if (itcq_info_magicAtt != null)
		{
			return itcq_info_magicAtt.AttDistance;



		}
		Log.error(skillId);
		return 1;
	}
	/// <summary>获取搜索范围</summary>
	public float getSkillFindDis(int skillId)
	{
		cq_info_magicatt itcq_info_magicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId / 100);
		if (itcq_info_magicAtt != null)
		{
			return itcq_info_magicAtt.MagicDistance;
		}
		return 1;
	}

	/// <summary>如果小于0则不显示</summary>
	public string getSkillName(int skillId)
	{
		cq_info_magicatt itcq_info_magicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId / 100);
		if (itcq_info_magicAtt != null)
		{
			return itcq_info_magicAtt.ShowNameId;
		}
		return "";
	}
	/// <summary>查找技能右的和技能ID1001</summary>
	public static int GetSkillIdZuiZhong(int skill)
	{
		foreach (SkillConData itData in CQGameVariable.magicplaceDic.Values)
		{
			if (itData.SkillId == skill)
			{
				return skill * 100 + itData.Level;
			}
		}
		return 0;
	}		/// <summary>查找技能右的和技能ID1001</summary>
	public static int GetSkillIdZuiLevel(int skill)
	{

		foreach (SkillConData itData in CQGameVariable.magicplaceDic.Values)
		{
			if (itData.SkillId == skill)
			{
				return itData.Level;
			}
		}
		return 0;
	}
	/// <summary>查找技能ID 1001  查找他的键</summary>
	public static int GetSkillBUT(int skill)
	{
		foreach (KeyValuePair<int, int> itData in CQGameVariable.magicConDic)
		{
			if (itData.Value == skill)
			{
				return itData.Key;
			}
		}
		return 1;
	}

	/// <summary>查找技能右的和技能ID1001</summary>
	public static int GetSkillIdDuan(int skill)
	{
		return skill / 100;
	}
	public static string[] getguildLog(string[] strArry)
	{
		cq_info_guildevent variable = GameData.getInstance.getTableByID<cq_info_guildevent>(TABLE_NAME.cq_info_guildevent, Convert.ToInt32(strArry[0]));
		string str = variable.Desc;
		for (int i = 0; i < variable.ValueNum; i++)
		{
			str = str.Replace("%value" + i, strArry[i + 2]);
		}
		return new string[] { strArry[1], str };
	}
	// role:   玩家属性变化 (0X44)
	public static void roleAtt(int id)
	{

		JsonCommand command = new JsonCommand("role.roleAtt");
		command.appendParam("roleId", id);
		GameAuxiliary.sendDataWait(command, roleAtt_BlackCall);
	}

	static bool roleAtt_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData trueData = ((JsonReceiveData)data).Data;

			return true;
		}
		return false;
	}
	public virtual void getFightObj(int id, int typeId)
	{
		JsonCommand command = new JsonCommand("fight.getFightObj");
		command.appendParam("id", id);
		command.appendParam("typeId", typeId);
		Log.error("请求重新加载模型" + id);
		GameAuxiliary.sendDataWait(command, getFight_BlackCall);
	}

	public virtual bool getFight_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			return true;
		}
		return false;
	}





	/// <summary>发送心跳</summary>
	public void SendPing()
	{
		time = Time.realtimeSinceStartup;
		index = InvokeManager.addTimeCount(delegate ()
		{
			Ping();
		}, 1f, -1);
	}
	public void removeIndex2()
	{
	}
	public void Update()
	{
		if (Time.realtimeSinceStartup - time > CQGameVariable.timeDiaoXian && CQGameVariable.isInPlayerMap && !NetTanKuang.instance.isShowing())
		{
			NetTanKuang.instance.SetFirst(true);
		}

	}

	/// <summary>
	/// 心跳
	/// </summary>
	public static void Ping()
	{
		JsonCommand command = new JsonCommand("role.ping");
		GameAuxiliary.sendDataWait(command, Ping_BlackCall);
	}



	public static bool Ping_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{

			time = Time.realtimeSinceStartup;
			return true;
		}
		return false;
	}

	public static string getJobStr(int job)
	{
		switch (job)
		{
			case 1:
			case 2:
				return "战士";
			case 3:
			case 4:
				return "法师";
			case 5:
			case 6:
				return "道士";
			default:
				return "";
		}
	}

	public static string getFunJinRole()
	{
		StringBuilder stringbl = new StringBuilder();
		if (CQGameVariable.playerDic.Count > 0)
		{
			foreach (OtherPlayer itOther in CQGameVariable.playerDic.Values)
			{
				if (Vector3.Distance(CQGameVariable._cqplayer.transform.position, itOther.transform.position) < 20)
				{
					stringbl.Append(itOther.IdSelf.ToString() + "|");
				}
			}
			return stringbl.ToString();
		}
		return "";
	}


	/// <summary>
	/// 组队
	/// 3032
	/// </summary>
	public static void commandYaoQing(JsonData trueData)
	{
		JsonData BackData = UtilJson.getData(trueData, "invitaData");
		int roleId = UtilJson.getInt(BackData, "invitaRoleId");
		string leaderGuildName = UtilJson.getStr(BackData, "leaderGuildName");
		int leaderId = UtilJson.getInt(BackData, "leaderId");
		string leaderName = UtilJson.getStr(BackData, "leaderName");
		leaderIdSelf = leaderId;
		if (CQGameVariable.getJudgeRoleId(roleId))//如果是本人
		{
			if (go == null)//弹出提示窗口
			{
				go = GameAuxiliary.getPrefabUI("shoudaoyaoqing");
				go.transform.SetParent(GameObject.Find("MainUI/mainInterface/view/requestDeal").transform);
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = new Vector3(0, -80, 0);
				go.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(delegate ()
				{
					BriraTroHelper.agreeInvitaTeam();
				});
				go.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(delegate ()
				{
					BriraTroHelper.refuseInvitaTeam();
				});
			}
			else
			{

				go.SetActive(true);

			}
			go.transform.GetChild(1).GetComponent<Text>().text = leaderName;
			DTime.ExecuteAfterSeconds(5, delegate ()
			{
				go.SetActive(false);
			});
		}
		if (CQGameVariable.ZiDongJieShouFujinapp)//自动接收
		{
			agreeInvitaTeam();
		}
	}

	/// <summary>
	/// 同意入队
	/// 3037
	/// </summary>
	public static void agreeInvitaTeam()
	{
		if (go != null)
		{
			go.SetActive(false);
		}
		JsonCommand command = new JsonCommand("team.agreeInvitaTeam");
		command.appendParam("leaderId", leaderIdSelf);
		GameAuxiliary.sendDataWait(command, agreeInvitaTeam_BlackCall);
	}

	static bool agreeInvitaTeam_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.error("收到毁掉 ");
			return true;
		}
		return false;
	}

	/// <summary>
	/// 拒绝组队id
	/// </summary>
	public static void refuseInvitaTeam()
	{
		JsonCommand command = new JsonCommand("team.refuseInvitaTeam");
		command.appendParam("leaderId", leaderIdSelf);
		GameAuxiliary.sendDataWait(command, refuseInvitaTeam_BlackCall);
	}

	static bool refuseInvitaTeam_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.error("收到毁掉 ");
			Destroy(go);
			return true;
		}
		return false;
	}



	public static void getSkillCon()
	{
		JsonCommand command = new JsonCommand("role.getSkillCon");
		GameAuxiliary.sendDataWait(command, getSkillCon_BlackCall);
	}

	public static bool getSkillCon_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData backData = ((JsonReceiveData)data).Data;
			JsonData tData = UtilJson.getData(backData, "roleSkill");
			//技能放置
			UtilJsonData.ComMagicplace(UtilJson.getStr(tData, "skillPlace"));
			//技能控制		
			UtilJsonData.ComMagicCon(UtilJson.getStr(tData, "skillSet"));
			CQGameVariable._cqplayerCon.skillConfig2();
			CQGameVariable._cqplayerCon.SkillInit();
			return true;
		}
		return false;

	}

	public static void getGuildInfo()
	{
		JsonCommand command = new JsonCommand("guild.getGuildInfo");
		GameAuxiliary.sendDataWait(command, getGuildInfo_BlackCall);
	}

	static bool getGuildInfo_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData trueData = ((JsonReceiveData)data).Data;
			if (UtilJson.hasNode(trueData, "guildInfo"))
			{
				getGuildMumbers();
			}
		}
		return data.isSuccess();
	}

	public static void getGuildMumbers()
	{
		JsonCommand command = new JsonCommand("guild.getGuildMumbers");
		GameAuxiliary.sendDataWait(command, getGuildMumbers_BlackCall);
	}

	static bool getGuildMumbers_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			return true;
		}
		return data.isSuccess();
	}

	/*
	代码华丽分割线
	*/

	/// <summary>
	/// 转换食
	/// </summary>
	public static List<string[]> CommanAutoYaoSet(string str)
	{
		string[] itStr = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
		List<string[]> itList = new List<string[]>();
		foreach (string itData in itStr)
		{
			string[] itParts = UtilTools.splitStrs(itData, '#', StringSplitOptions.RemoveEmptyEntries);
			itList.Add(itParts);
		}

		return itList;
	}
	/// <summary>设置吃药水的</summary>
	public static string setAutoYaoSet(List<string[]> list)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < list.Count; i++)
		{
			for (int j = 0; j < list[i].Length; j++)
			{
				sb.Append(list[i][j]);
				if (j != list[i].Length - 1)
				{
					sb.Append("#");
				}
			}
			if (i != list.Count - 1)
			{
				sb.Append("|");
			}

		}
		return sb.ToString();
	}

	/// <summary>
	/// 消耗物品
	/// 0X40 (64)useItem:    使用物品
	/// </summary>
	public static void sendUseItem(int id, int num)
	{
		if (UtilJsonData.getPropEx(id) != null)
		{
			cq_info_stditems itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, id);
			UGUIUtilTips.showTips("消耗" + GameColor.getQualityColorsUGUIStringLable((colorType)itcq_info_stditems.Quality, itcq_info_stditems.Name));
			JsonCommand command = new JsonCommand("role.useItem");
			Log.error("进来22221");
			command.appendParam("itemId", UtilJsonData.getPropEx(id).Id);
			command.appendParam("num", num);
			GameAuxiliary.sendDataWait(command, useItemBreck);
		}
	}
	public static bool useItemBreck(ReceiveData data)
	{
		if (data.isSuccess())
		{
			return true;
		}
		return false;
	}
	public static void getAutoYao()
	{
		JsonCommand command = new JsonCommand("role.getAutoYao");
		GameAuxiliary.sendDataWait(command, getAutoYao_BlackCall);
	}

	public static bool getAutoYao_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData trueData = ((JsonReceiveData)data).Data;
			if (UtilJson.hasNode(trueData, "autoYaoStr"))
			{
				CQGameVariable.autoYaoStr = UtilJson.getStr(trueData, "autoYaoStr");
				CQGameVariable.autoYaoList = CommanAutoYaoSet(CQGameVariable.autoYaoStr);
				if (CQGameVariable._cqplayerCon != null)
				{
					CQGameVariable._cqplayerCon.audioHp();
				}

			}
			return true;
		}
		return data.isSuccess();
	}

	private static bool checkKeZou(Vector3 point)
	{
		return true;
	}

	static bool IsInside(Vector3 A, Vector3 B, Vector3 C, Vector3 P)
	{
		Vector3 v0 = C - A;
		Vector3 v1 = B - A;
		Vector3 v2 = P - A;
		float dot00 = Vector3.Dot(v0, v0);
		float dot01 = Vector3.Dot(v0, v1);
		float dot02 = Vector3.Dot(v0, v2);
		float dot11 = Vector3.Dot(v1, v1);
		float dot12 = Vector3.Dot(v1, v2);
		float inverDeno = 1 / (dot00 * dot11 - dot01 * dot01);
		float u = (dot11 * dot02 - dot01 * dot12) * inverDeno;
		if (u < 0 || u > 1)
		{
			return false;
		}
		float v = (dot00 * dot12 - dot01 * dot02) * inverDeno;
		if (v < 0 || v > 1)
		{
			return false;
		}
		return u + v <= 1;
	}

	//怪物专用
	public void sendGrid(int monId, string str)
	{
		JsonCommand command = new JsonCommand("mon.sendGrid");
		command.appendParam("posStr", str);
		command.appendParam("monId", monId);
		GameAuxiliary.sendDataWait(command, sendGrid_BlackCall);
	}
	public bool sendGrid_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData trueData = ((JsonReceiveData)data).Data;
			Log.error("发送格子");
			return true;
		}
		return data.isSuccess();
	}

	/// <summary>出现的道具</summary>
	public static List<Vector3> DropItemUp(Vector3 posCenter, float jianju_x, float jianju_z, int num)
	{
		List<Vector3> DropItemPointList = new List<Vector3>();
		Vector3 itPos;
		float jiange = 5 * 0.1f;

		for (int i = -1; i < 6; i++)
		{
			for (int j = -2; j < 3; j++)
			{
				if (i == 0 && j == 0)//本人物不考虑
				{
					Log.error("自己");
					continue;
				}
				itPos = new Vector3(posCenter.x + jianju_x * (j * jiange), posCenter.y, posCenter.z + jianju_z * (-i * jiange));
				if (checkKeZou(itPos))//可以走
				{
					DropItemPointList.Add(itPos);
				}
				if (DropItemPointList.Count > num)
				{
					break;
				}
			}
			if (DropItemPointList.Count > num)
			{
				break;
			}
		}

		return DropItemPointList;

	}
	/// <summary>
	/// 把list转换成str
	/// </summary>
	public static string getGridListStr(List<Vector3> _list)
	{
		StringBuilder str = new StringBuilder();
		string jieStr = "";
		for (int i = 0; i < _list.Count; i++)
		{
			jieStr = UtilTools.quKouHaoVector3(_list[i]);
			str.Append(jieStr);
			if (i != _list.Count - 1)
			{
				str.Append("|");
			}
		}
		return str.ToString();
	}


	/// <summary>
	/// 获取地图的道具
	/// 3051
	/// </summary>
	public void getMapItem(int mapId)
	{
		JsonCommand command = new JsonCommand("mon.getMapItem");
		GameAuxiliary.sendDataWait(command, getMapItem_BlackCall);
	}

	public bool getMapItem_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData trueData = ((JsonReceiveData)data).Data;
		}
		return data.isSuccess();
	}
	/// <summary>
	/// 刷出地上的道具item
	/// </summary>
	public GameObject shuachuItem(CQItemData myself)
	{
		GameObject go = GameAuxiliary.getPrefabGroundItem(myself.Model);
		go.transform.SetParent(CQGameVariable.Pool.transform);
		go.transform.position = new Vector3(myself.Pos.x, myself.Pos.y + .25f, myself.Pos.z);
		CQItem itItem = go.GetComponent<CQItem>();
		if (itItem == null)
		{
			itItem = go.AddComponent<CQItem>();
		}
		itItem.Init(myself);
		return go;
	}

	/// <summary>
	/// 跳转成功场景切换
	/// </summary>
	public void teleporMap(int id, int type = 0)
	{
		Log.error("id:" + id);
		if (!zhengzaiguotu && id != 0)
		{
			zhengzaiguotu = true;
			JsonCommand command = new JsonCommand("fight.teleporMap");
			command.appendParam("teleporId", id);
			command.appendParam("type", type);
			GameAuxiliary.sendDataWait(command, teleporMap_BlackCall);
		}
		Log.error("跳转id:" + id);
	}
	bool teleporMap_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			if (CQGameVariable._cqplayer)
			{
				if (CQGameVariable._cqplayerCon.bufferDic.Count > 0)
				{
					CQGameVariable.bufferDicRole = CQGameVariable._cqplayerCon.bufferDic;
				}
			}
		}
		return data.isSuccess();
	}
    public void sendGetLevelRank(int rankType)
    {
        JsonCommand command = new JsonCommand("team.getRank");
        command.appendParam("rankType", rankType);
        GameAuxiliary.sendDataWait(command, batchDelBreak);
    }
    public bool batchDelBreak(ReceiveData data)
    {
        return data.isSuccess();
    }
    /// <summary>
    /// 传了名字修改
    /// </summary>
    public void ChangeFirstName()
    {
        GameObject go15 = GameObject.Find("NPC15(Clone)");
        GameObject go16 = GameObject.Find("NPC16(Clone)");
        GameObject go17 = GameObject.Find("NPC17(Clone)");
        if (go15 != null)
        {
            go15.GetComponent<NPCBase>().ChangeName(CQGameVariable.firstZs);
        }
        if (go16 != null)
        {
            go16.GetComponent<NPCBase>().ChangeName(CQGameVariable.firstFs);
        }
        if (go17 != null)
        {
            go17.GetComponent<NPCBase>().ChangeName(CQGameVariable.firstDs);
        }
    }
    ///<summary>magic T981 自动喝药</summary>
    public void getMedi()
    {
        JsonCommand command = new JsonCommand("role.getMedi");
        GameAuxiliary.sendDataWait(command, configMedi_BlackCall);
    }

    bool configMedi_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData trueData = ((JsonReceiveData)data).Data;
        }
        return data.isSuccess();
    }
    public string getLanegerById(int id)
    {
        if (GameData.getInstance.getTableByID<cq_info_word>(TABLE_NAME.cq_info_word, id) == null)
        {
            return "语言库没有" + id;
        }
        return GameData.getInstance.getTableByID<cq_info_word>(TABLE_NAME.cq_info_word, id).Desc;
    }
    public cq_info_npc getNpcById(int id)
    {
        return GameData.getInstance.getTableByID<cq_info_npc>(TABLE_NAME.cq_info_npc, id);
    }
    /// <summary>检测点击UGUI</summary>
    public bool IsPointerOverGameObject(Vector2 screenPosition)
    {
        //实例化点击事件
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        //将点击位置的屏幕坐标赋值给点击事件
        eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);

        List<RaycastResult> results = new List<RaycastResult>();
        //向点击处发射射线
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        if (results.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>下划线</summary>
    public void CreateLink(Text text)
    {
        if (text == null)
        {
            return;
        }

        //实例化
        Text underline = Instantiate(text);
        underline.name = "Underline";
        if (underline.GetComponent<Button>() != null)//销毁button
        {
            Destroy(underline.GetComponent<Button>());
        }
        underline.transform.SetParent(text.transform);
        RectTransform rect = underline.rectTransform;

        underline.transform.localScale = Vector3.one;
        //变成下滑线的颜色
        underline.color = Color.yellow;


        rect.anchoredPosition3D = Vector3.zero;
        rect.offsetMax = Vector2.zero;
        rect.offsetMin = Vector2.zero;
        //适配宽度：
        rect.anchorMax = Vector2.one;
        rect.anchorMin = Vector2.zero;

        underline.text = "_";
        int count = (int)Mathf.Round(text.preferredWidth / underline.preferredWidth);
        for (int i = 1; i < count; i++)
        {
            underline.text += "_";
        }
    }

    long timerDaojiShi;
    public void setTime(int times)
    {
        TimeCount itTimeCount = new TimeCount(times, TIMECOUNT_TYPE.TC_T_REAL);
        timerDaojiShi = times + GameVariable.getServerCurrentDate();
    }
    public string DoJiShi()
    {
        DateTime itTime = UtilTime.ConvertIntDatetimeBySec_2(timerDaojiShi - GameVariable.getServerCurrentDate());
        if (itTime.Hour >= 1)
        {
            return itTime.ToString("hh:mm:ss");
        }
        return itTime.ToString("mm:ss");
    }
    ///<summary>改变颜色</summary>
    public void ChangeRoleColor(int RoleId)
    {
        GameObject go = CQGameVariable.getRole(RoleId).gameObject;
        if (go != null)
        {
            SkinnedMeshRenderer[] itSkins = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < itSkins.Length; i++)
            {
                Log.error("itSkins != null");
                itSkins[i].material.color = Color.green;

            }
            MeshRenderer[] itMeshs = go.GetComponentsInChildren<MeshRenderer>();
            if (itMeshs.Length > 0)
            {
                itMeshs[0].material.color = Color.green;
            }
        }
    }
    /// <summary>公用切换场景</summary>
    public void SceneLoading(string name, int type = 0)
    {
        Log.error("SceneLoading" + CQGameVariable.isloading);
        if (CQGameVariable.isloading == false)
        {
            LoadingUGUI itLoadingUGUI = LoadingUGUI.instance;
            itLoadingUGUI.scenename = name;
            itLoadingUGUI.OnStart();
            itLoadingUGUI.isCallBalck = true;
            CQGameVariable.isloading = true;
            loadingCon.Instance.setBool(false);
            if (type == 1)
            {
                int index = 0;
                index = InvokeManager.addTimeCount(delegate ()
                {
                    LoadingUGUI.instance.getcomplete(index);
                }, 1f, -1);

            }

        }
    }
    /// <summary>点击按钮播放声音</summary>
    public void PlaySound(int soundid)
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        if (itD_SoundManager != null)
        {
            itD_SoundManager.PlayAudioUI(soundid,1,false);
        }
    }
    /// <summary>点击按钮播放声音</summary>
    public void OpenUISound()
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        if (itD_SoundManager != null)
        {
            GameInit.YinXiaoOpen = true;
        }
    }
    /// <summary>关闭点击按钮播放声音</summary>
    public void StopUISound()
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        if (itD_SoundManager != null)
        {
            GameInit.YinXiaoOpen = false;
        }
    }
    /// <summary>播标题背景音乐</summary>
    public void PlayBG()
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        Log.log(mainBg);
        if (itD_SoundManager != null&&mainBg)
        {
            itD_SoundManager.PlayBG();
        }
    }
    /// <summary>关闭背景音乐</summary>
    public void StopPlayBg()
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        if (itD_SoundManager != null)
        {
            itD_SoundManager.StopPlayBg();
        }
    }
    public void PlayBGAudio(int audioId)
    {
        itD_SoundManager = FindObjectOfType(typeof(D_SoundManager)) as D_SoundManager;
        if (itD_SoundManager != null)
        {
            itD_SoundManager.PlayBGAudio(audioId, true, 1);
            // A background tune is chosen, so PlayBG may play it when the music is turned on.
            mainBg = true;
        }
    }
    /// <summary>
    /// 游戏中所有是shader2.0变成shader1.0
    /// </summary>
    public void oldShader(Transform tra)
    {
        Shader itShader = Shader.Find("Standard");
        SkinnedMeshRenderer[] itSkinArr = tra.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer itS in itSkinArr)
        {
            foreach (Material itm in itS.materials)
            {
                itm.shader = itShader;
            }
        }
    }

    /// <summary>
    /// 友盟
    /// </summary>
    public void CountUmeng_2(int umengid)
    {
        cq_info_umeng itData = GameData.getInstance.getTableByID<cq_info_umeng>(TABLE_NAME.cq_info_umeng, umengid);
    }

    /// <summary>
    /// 友盟
    /// </summary>
    public void CountUmeng_Event(string eventName,params object[] args)
    {
        try
        {
            Dictionary<string, string> jsonDict = new Dictionary<string, string>();

            if (args != null && args.Length > 1)//参数
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string key = args[i++].ToString();
                    string value = args[i].ToString();
                    jsonDict.Add(key, value);
                }
            }
            bool isDeploy = Log.isDeploy;
#if !UNITY_EDITOR
            Analytics.Event(eventName, jsonDict);
#endif
        }
        catch (Exception)
        {

#if !UNITY_EDITOR
			Analytics.Event(eventName);
#endif
        }

    }

    public void SetRolePkValue(int roleId, int pkvalue)
    {
        if(CQGameVariable.getJudgeRoleId(roleId))
        {
            CQGameVariable._cqplayerCon.changeNameColor(pkvalue);
        }
        else if (CQGameVariable.playerDic.ContainsKey(roleId))
        {
            CQGameVariable.playerDic[roleId].changeNameColor(pkvalue);
        }
    }

    public static BriraTroHelper instance
    {
        get
        {
            if (Instance == null)
            {
                Instance = new BriraTroHelper();
            }
            return Instance;
        }
        set => Instance = value;
    }

    public void ChangeImageGray(GameObject obj)
    {
        var itMaterial = obj.GetComponent<Image>().material;
        if (!istrue)
        {
            obj.GetComponent<Image>().material = GameAuxiliary.GetMaterials(1);
            istrue = true;
        }
    }

    private AssetBundle m_dbConfigBundle = null;

    public TextAsset LoadDBConfigAsset(string name, AssetBundle bbbbb_only_for_call_deled)
    {
        UnityEngine.Object itOb = null;
        if (m_dbConfigBundle != null)
        {
            string itName = Path.GetFileNameWithoutExtension(name);
            itOb = m_dbConfigBundle.LoadAsset(itName, typeof(TextAsset));
        }

        if (itOb == null)
        {
            return Load<TextAsset>(name);
        }
        else
        {
            return itOb as TextAsset;
        }
    }

    /// <summary>
    /// 加载资源
    /// 它会自从关联的AssetBundle加载
    /// AssetBundle会缓存
    /// </summary>
    public static T Load<T>(string path, AssetBundle bundle = null) where T : UnityEngine.Object
    {
        return Load(path, typeof(T), bundle) as T;
    }

    /// <summary>
    /// 加载资源
    /// 它会自从关联的AssetBundle加载
    /// AssetBundle会缓存
    /// </summary>
    public static UnityEngine.Object Load(string path, System.Type systemTypeInstance, AssetBundle bundle = null)
    {
        string assetName = Path.GetFileNameWithoutExtension(path);

        if (bundle == null && mAssets.ContainsKey(assetName))
        {
            string bundleName = mAssets[assetName];

            if (!mUsedBundles.TryGetValue(bundleName, out bundle))
            {
                string bundlePath = Path.Combine(Spark.SparkTools.assetsPath, bundleName + ".assetbundle");

                if (File.Exists(bundlePath))
                {
                    bundle = AssetBundle.LoadFromFile(bundlePath);

                    mUsedBundles.Add(bundleName, bundle);
                }
            }
        }

        UnityEngine.Object obj = null;

        if (bundle != null)
        {
            obj = bundle.LoadAsset(assetName, systemTypeInstance);
        }
        else
        {
            // Make sure the path does not include extensions

            int dotIndex = path.LastIndexOf(".");

            if (dotIndex > 0)
            {
                path = path.Substring(0, dotIndex);
            }

            obj = Resources.Load(path, systemTypeInstance);
        }

        return obj;
    }
    /// <summary>自己版的解压效率比较高11111111</summary>
    private static byte[] TryUncompress(byte[] data)
    {
        // SPARK
        if (data.Length > 6 && data[0] == 'S' && data[1] == 'P' && data[2] == 'A' && data[3] == 'R' && data[4] == 'K' && data[5] == 0)
        {
            var gzipIn = new GZipInputStream(new MemoryStream(data, 6, data.Length - 6));
            var outReam = new MemoryStream();

            int size = 0;

            while ((size = gzipIn.Read(mTempBuffer, 0, mTempBuffer.Length)) != 0)
            {
                outReam.Write(mTempBuffer, 0, size);
            }

            gzipIn.Close();
            data = outReam.ToArray();
        }

        return data;
    }

    #region 商店
    public bool PlayStore(int type, int checkpointId = 0)
    {
        List<DBInfostore> _idlist = DBInfostore.Get();
        for (int i = 0; i < _idlist.Count; i++)
        {
            string _str = _idlist[i].eject;
            int id = UtilTools.splitInts(_str, '|', StringSplitOptions.RemoveEmptyEntries)[0];
            int stageId = UtilTools.splitInts(_str, '|', StringSplitOptions.RemoveEmptyEntries)[1];
            if (checkpointId == 0)
            {
                if (type == id)
                {
                    OpenStore(_idlist[i]);
                }
            }
            else
            {
                if (type == id && checkpointId == stageId)
                {
                    OpenStore(_idlist[i]);
                    return true;
                }
            }
        }
        return false;
    }
    public GameObject storeObj;

    void OpenStore(DBInfostore itDBInfostore)
    {
        if (itDBInfostore==null)
        {
            return;
        }
        storeObj = null;
        storeObj = GameObject.Find("tipsRoot").transform.Find("store").gameObject;
        if (storeObj != null)
        {
            storeObj.SetActive(true);
            storeObj.GetComponent<storeCon>().SetValue(itDBInfostore);
        }
    }
    public void PlayStoreCallBack(int storeid)
    {
        if (AllStoreidDict==null||AllStoreidDict.Count<=0)
        {
            return;
        }
        if (!isplayAni(storeid))
        {
            if (storeid==2||storeid==12)
            {
                Log.log("指引引导11111");
                checkpoint itcheckpoint = (checkpoint)FindObjectOfType(typeof(checkpoint));
                if (itcheckpoint!=null)
                {
                    itcheckpoint.isNovice();
                }
            }
        }
    }
    public bool isplayAni(int storeid)
    {
        foreach (var item in AllStoreidDict)
        {
            if (UtilTools.splitInts(item.Value,'|', StringSplitOptions.RemoveEmptyEntries)[1]==storeid)
            {
                DBInfostore itstore = DBInfostore.Get(item.Key);
                OpenStore(itstore);
                return true;
            }
        }
        return false;
    }
    public void getAllStoreid_1()
    {
        List<DBInfostore> _idlist = DBInfostore.Get();
        for (int i = 0; i < _idlist.Count; i++)
        {
            string _str = _idlist[i].eject;
            if (UtilTools.splitInts(_str, '|', StringSplitOptions.RemoveEmptyEntries)[0] == 1)
            {
                if (AllStoreidDict.ContainsKey(_idlist[i].id))
                {
                    AllStoreidDict.Remove(_idlist[i].id);
                }
                AllStoreidDict.Add(_idlist[i].id,_str);
            }
        }
    }
    #endregion
}
