/*
 * Decides where troops may be placed on a story map and which placement areas are shown. Area
 * rectangles come from the map-drop row reached through story, then scene, then map drop.
 * sendCount is how many of those rectangles are open and starts at 1. eventToComplete raises
 * sendCount when completed events map to an area and reports each new area to the server once.
 * setOpenCount then shows the area objects and passes sendCount to controlAreaContr.closeQuyu.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using QUAVIRA;

public class fangbingquyu : MonoSingleton<fangbingquyu>
{
	public bool isBoolOpen = true;

	public GameObject ittt;

	public int openCount;

	public List<GameObject> areaGameList;

	private int sendCount = 1;

	private List<int> list = new List<int>();

	private void Start()
	{
		sendCount = 1;
	}

	/// <summary>
	/// Stories 11001, 12001 and 13001 use only the fifth area. Otherwise, the area at index
	/// CameraStr-1 follows isShow and the others are hidden; a CameraStr outside 1..4 leaves areas
	/// 0–3 unchanged. areaGameList needs at least five entries.
	/// </summary>
	public void setIsOpen(bool isShow)
	{
		info_story tableByID = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
		if (tableByID.Id == 11001 || tableByID.Id == 12001 || tableByID.Id == 13001)
		{
			NGUITools.SetActive(areaGameList[0], state: false);
			NGUITools.SetActive(areaGameList[1], state: false);
			NGUITools.SetActive(areaGameList[2], state: false);
			NGUITools.SetActive(areaGameList[3], state: false);
			NGUITools.SetActive(areaGameList[4], isShow);
		}
		else
		{
			NGUITools.SetActive(areaGameList[4], state: false);
			if (tableByID.CameraStr == 1)
			{
				NGUITools.SetActive(areaGameList[0], isShow);
				NGUITools.SetActive(areaGameList[1], state: false);
				NGUITools.SetActive(areaGameList[2], state: false);
				NGUITools.SetActive(areaGameList[3], state: false);
			}
			else if (tableByID.CameraStr == 2)
			{
				NGUITools.SetActive(areaGameList[0], state: false);
				NGUITools.SetActive(areaGameList[1], isShow);
				NGUITools.SetActive(areaGameList[2], state: false);
				NGUITools.SetActive(areaGameList[3], state: false);
			}
			else if (tableByID.CameraStr == 3)
			{
				NGUITools.SetActive(areaGameList[0], state: false);
				NGUITools.SetActive(areaGameList[1], state: false);
				NGUITools.SetActive(areaGameList[2], isShow);
				NGUITools.SetActive(areaGameList[3], state: false);
			}
			else if (tableByID.CameraStr == 4)
			{
				NGUITools.SetActive(areaGameList[0], state: false);
				NGUITools.SetActive(areaGameList[1], state: false);
				NGUITools.SetActive(areaGameList[2], state: false);
				NGUITools.SetActive(areaGameList[3], isShow);
			}
		}
	}

	/// <summary>
	/// Checks only the first sendCount entries of OpenArea, which is '|'-separated, each entry
	/// written as "x1,z1#x2,z2". A point is inside when x1 ≤ x ≤ x2 and z1 ≥ z ≥ z2; y is ignored.
	/// For example, with "0,10#5,0", the point (2, y, 3) passes.
	/// </summary>
	public bool isBangBin(Vector3 aPost, int selvelId, List<int> list)
	{
		info_story tableByID = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, selvelId);
		info_scene scene = GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, int.Parse(tableByID.MapStr));
		string[] areas = UtilTools.splitStrs(GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, int.Parse(scene.Mapdrop)).OpenArea, '|', StringSplitOptions.RemoveEmptyEntries);
		Log.log("aPost" + aPost);
		Log.log("sendCount================" + sendCount);
		for (int i = 0; i < sendCount; i++)
		{
			string[] corners = UtilTools.splitStrs(areas[i], '#', StringSplitOptions.RemoveEmptyEntries);
			float[] startPoint = UtilTools.splitFloats(corners[0], ',', StringSplitOptions.RemoveEmptyEntries);
			float[] endPoint = UtilTools.splitFloats(corners[1], ',', StringSplitOptions.RemoveEmptyEntries);
			if (startPoint[0] <= aPost.x && aPost.x <= endPoint[0] && startPoint[1] >= aPost.z && aPost.z >= endPoint[1])
			{
				Log.log("可以放兵");
				return true;
			}
			// On a miss, these logs show which of the four bounds the point satisfied.
			Log.log(startPoint[0] + "==" + startPoint[1] + "==" + endPoint[0] + "==" + endPoint[1]);
			if (startPoint[0] <= aPost.x)
			{
				Log.log("111111111");
			}
			if (aPost.x <= endPoint[0])
			{
				Log.log("222222222");
			}
			if (startPoint[1] >= aPost.z)
			{
				Log.log("333333333");
			}
			if (aPost.z >= endPoint[1])
			{
				Log.log("444444444");
			}
		}
		return false;
	}

	/// <summary>
	/// openCount is reset before the null check, so a null list still clears it.
	/// </summary>
	public void eventToComplete(int selvelId, List<int> list)
	{
		Log.log("判断完成是否放兵");
		info_story tableByID = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, selvelId);
		info_scene scene = GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, int.Parse(tableByID.MapStr));
		info_map_drop mapDrop = GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, int.Parse(scene.Mapdrop));
		openCount = 0;
		if (list == null)
		{
			return;
		}
		Dictionary<int, int> openEvent = mapDrop.OpenEvent;
		// Event ids found in OpenEvent with an area value other than 1 are reported, and the last
		// match sets sendCount. For example, list [7, 9] with OpenEvent {7:3, 9:2} ends with
		// sendCount 2.
		for (int i = 0; i < list.Count; i++)
		{
			if (openEvent.ContainsKey(list[i]) && openEvent[list[i]] != 1)
			{
				sendEventOpenArea(openEvent[list[i]]);
				sendCount = openEvent[list[i]];
			}
		}
	}

	/// <summary>
	/// Area ids are recorded as soon as the request is sent, before any reply, so each id is sent
	/// at most once.
	/// </summary>
	public void sendEventOpenArea(int areaId)
	{
		if (!list.Contains(areaId))
		{
			JsonCommand jsonCommand = new JsonCommand("fight.eventOpenArea");
			Log.error("发送区域Id" + areaId);
			jsonCommand.appendParam("userId", GameVariable.Roler.Data.UserId);
			jsonCommand.appendParam("roleId", GameVariable.Roler.Data.RoleId);
			jsonCommand.appendParam("fightId", GameVariable.fightData.FightID);
			jsonCommand.appendParam("areaId", areaId);
			GameAuxiliary.sendDataWait(jsonCommand, sendEventOpenAreaBlack);
			list.Add(areaId);
		}
	}

	public bool sendEventOpenAreaBlack(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.log("发送  开启区域回掉");
		}
		return data.isSuccess();
	}

	/// <summary>
	/// Shows the story's area object first, then applies sendCount. If the scene has no
	/// controlAreaContr, only setIsOpen takes effect.
	/// </summary>
	public void setOpenCount()
	{
		setIsOpen(isShow: true);
		Log.log("打开显示区域" + sendCount);
		controlAreaContr controlAreaContr = UnityEngine.Object.FindObjectOfType<controlAreaContr>();
		if (controlAreaContr != null)
		{
			controlAreaContr.closeQuyu(sendCount);
		}
	}
}
