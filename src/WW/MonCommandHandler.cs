/*
 * Handles monster-drop and ground-item replies. These track dropped items in
 * CQGameVariable.allItemDropDic, keyed by grid id. getGridRec turns a drop request into computed
 * grid positions and sends them back through BriraTroHelper. Drop lists are built through
 * UtilJsonCommandData. Pickups destroy the item's GameObject and remove its entry. refreshItemRec
 * clears the owner of listed items.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WW
{
	public class MonCommandHandler : IJsonCommandHandler
	{
		/// <summary>
		/// 掉落格子广播
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getGridRec(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				Log.error("要格子");
				var codeInfo = receiveData.Data;
				var monInfoId = UtilJson.getInt(codeInfo, "monId");
				int add = 1;
				int lootC = UtilJson.getInt(codeInfo, "num");
                var roleId = UtilJson.getInt(codeInfo, "roleId");

                string pos = UtilJson.getStr(codeInfo, "pos");
				// "pos" is parsed as comma-separated coordinates into the drop origin.
				Vector3 vector = UtilTools.splitVector3(pos, ',', StringSplitOptions.RemoveEmptyEntries);
				
				// add is 1, so both spread arguments are 1. DropItemUp yields lootC grid positions
				// around the origin, which are serialised and sent with the monster id.
				BriraTroHelper.instance.sendGrid(monInfoId,
					BriraTroHelper.getGridListStr(BriraTroHelper.DropItemUp(vector, 1 * add, 1 * add, lootC)));
			}

			return receiveData.isSuccess();

		}

		public bool sendGrid(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				
			}
			return receiveData.isSuccess();
		}

		/// <summary>
		/// 自己打怪物掉落物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool loadItemRec(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				// This and getMapItem share CommandDropItemList, so a kill drop and a map load
				// create ground items the same way.
				UtilJsonCommandData.CommandDropItemList(UtilJson.getData(receiveData.Data, "list"));
			}
			return receiveData.isSuccess();


		}
		/// <summary>
		/// 拾取物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool pickItem(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 拾取物品广播
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool pickItemRec(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				int gridId = UtilJson.getInt(receiveData.Data, "gridId");
				if (CQGameVariable.allItemDropDic.ContainsKey(gridId))
				{
					// The GameObject is destroyed before its entry is removed, because the entry
					// is the only reference used here to reach it.
					GameObject.Destroy(CQGameVariable.allItemDropDic[gridId].Self);
					CQGameVariable.allItemDropDic.Remove(gridId);
				}
				else
				{
					Log.error("不包含");
				}
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 获取地图物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getMapItem(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				UtilJsonCommandData.CommandDropItemList(UtilJson.getData(receiveData.Data, "list"));
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 保护掉落物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool refreshItemRec(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				// "list" holds '|'-separated grid ids. An empty segment leaves s at the previous
				// id, so for "5||7" grid 5 is reset twice and then grid 7. This is harmless
				// because setting the value is idempotent.
				string[] saves = UtilJson.getStr(receiveData.Data, "list").Split('|');
				int s = 0;
				for (int i = 0; i < saves.Length; i++)
				{
					if (saves[i] != "")
					{
					     s = int.Parse(saves[i]);
					}
					// Id 0 is skipped, and ids that are not on the ground are ignored.
					if (s != 0)
					{
						if (CQGameVariable.allItemDropDic.ContainsKey(s))
						{
							// Setting BelongRoleId to 0 removes the item's owner.
							CQGameVariable.allItemDropDic[s].BelongRoleId = 0;
						}
					}
					
				}
				
			}
			return receiveData.isSuccess();

		}
	}
}
