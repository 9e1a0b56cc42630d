/*
 * Handles item, currency, stall, equipment and pickup replies from the server. Every handler
 * returns receiveData.isSuccess(). Most of them act only when it is true, and many have no action
 * in the success branch. The payloads that are used are passed to UtilJsonData or
 * UtilJsonCommandData, which update items, luck, coin and skill slots. recoverRec builds a sale
 * message from the item table and the recover price and posts it to system chat and a tip. The
 * pickup handlers keep CQGameVariable.equipstr and CQGameSet's pick list in step.
 */
using LitJson;
using System;
using UnityEngine;

namespace WW
{
   public class ItemCommandHandler : IJsonCommandHandler
	{
		public bool exchangeCoin(JsonReceiveData receiveData)
		{
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
		}
		/// <summary>
		/// 使用暴晶卷
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool critScroll(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
			}
			return receiveData.isSuccess();
		}
		public bool addLuck(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// The whole Data object, not a child node, is handed over for the luck update.
				UtilJsonData.setAddLuck(receiveData.Data);
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 自动穿装备
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool equipItemRec(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				Log.log("-----------------------------需要自动穿的装备");
				// Only the "itemList" node is passed on, and it holds the equipment to put on
				// automatically.
				UtilJsonData.setEquipItemRec(UtilJson.getData(receiveData.Data, "itemList"));
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 删除物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool delItemRec(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// 删除物信息
				UtilJsonData.deletePropData(UtilJson.getInt(receiveData.Data, "id"));
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 物品信息更新
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool itemUpdateRce(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// The "itemList" node carries the changed items, and resultItemUpdata applies them
				// to the local item data.
				UtilJsonData.resultItemUpdata(UtilJson.getData(receiveData.Data, "itemList"));
            }
			return receiveData.isSuccess();

		}

		/// <summary>
		///  角色余额更新
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool coinUpdateRce(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// The balance sits under "roleCoin". It is logged at warn level before it is
				// applied, so each balance change shows up in the log.
				JsonData codeInfo = UtilJson.getData(receiveData.Data, "roleCoin");
				Log.warn("coinUpdateRce " + codeInfo.ToString());
				UtilJsonCommandData.ComSetmoneyData(codeInfo);

			}
			return receiveData.isSuccess();


		}

		/// <summary>
		/// 摆摊消息区
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool stallMessage(JsonReceiveData receiveData)
		{
			// Unlike the other handlers, the stall message is processed before and regardless of
			// the success flag, which is only returned afterwards.
			UtilJsonCommandData.comStallMessage(receiveData.Data);
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊确认普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool confirmStall(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊确认过渡状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool confirmStallTran(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊结束普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool endStall(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊结束过渡状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool endStallTran(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊修改普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool stallAmend(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 摆摊修改过渡状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool stallAmendTran(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}


		/// <summary>
		/// 摆摊购买摊位物品普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool buyStallItem(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		///摆摊购买摊位物品过渡状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool buyStallItemTran(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 四技能位信息更新
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool fourSkill(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// The skill-slot layout is read as the "skillPlace" string inside the nested
				// "roleSkill" node, and it is handed to ComMagicplace as text.
				UtilJsonData.ComMagicplace(UtilJson.getStr(UtilJson.getData(receiveData.Data, "roleSkill"), "skillPlace"));
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 神装洗练保留最佳
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool bestReset(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 暴击凝练普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool freeCrit(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 幸运之星普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool luckEquip(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 精炼装备普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool refiningEquip(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 属性强化
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool forgeEquip(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 附加经验普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool itemAddLevel(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 回收物品广播
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool recoverRec(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// infoId is the row key into cq_info_stditems, which supplies the sold item's name
				// and quality.
				int infoId = UtilJson.getInt(codeInfo, "infoId");
                string recoverPrice = UtilJson.getStr(codeInfo, "recoverPrice");

				cq_info_stditems item = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems,infoId);
				string coinStr = "";
				string itemStr = "";
				// recoverPrice is a '|'-separated list of "coinType#count" pairs, and empty
				// segments are dropped. For example, "1#500|2#30" gives two pairs. Each pair must
				// contain a numeric type and a count, or int.Parse and the [1] index cannot
				// succeed.
				string[] sums1 = UtilTools.splitStrs(recoverPrice, '|', StringSplitOptions.RemoveEmptyEntries);
				if (sums1.Length > 0)
				{
					// The ",获得" prefix is added only when at least one pair exists. An empty
					// recoverPrice leaves coinStr as "", so the message ends after "出售".
					coinStr += (",获得");
					for (int j = 0; j < sums1.Length; j++)
					{
						string[] coinUid = UtilTools.splitStrs(sums1[j], '#', StringSplitOptions.RemoveEmptyEntries);
						// The type number is cast to CoinType, and its enum name becomes the
						// label. The count is prefixed with "x" and coloured yellow. For "1#500"
						// this appends CoinType 1's name, then "x500" in yellow, then a space.
						var coinType = ((CoinType)int.Parse(coinUid[0]));
						string countStr = ("x" + coinUid[1]);
						countStr = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, countStr);
						string coinTypeStr = coinType.ToString() + countStr + " ";
						itemStr = itemStr + coinTypeStr;

					}
				}
				if (itemStr != "")
				{
					coinStr += itemStr;
				}


				// The item's Quality value is cast directly to colorType, so the name is shown in
				// the colour that matches its quality.
				string titleStr =GameColor.getQualityColorsUGUIStringLable((colorType)item.Quality, item.Name);

				string desc = "恭喜您成功将" + titleStr + "出售" + coinStr;

                // The same message goes to the system chat and to a tip.
                CQGameSet.addSysTemChat(desc);
                UGUIUtilTips.showTips(desc,true);
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 物品回收普通状态
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool recover(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{

			}

			return receiveData.isSuccess();
		}
		/// <summary>
		/// 查询拾取物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getPickup(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				// An empty "pickupStr" counts the same as a missing one. Both fall back to the
				// default pickup string.
				if (UtilJson.hasNode(receiveData.Data, "pickupStr") && UtilJson.getStr(receiveData.Data, "pickupStr") != "")
				{
					CQGameVariable.equipstr = UtilJson.getStr(receiveData.Data, "pickupStr");
					CQGameSet.setPickStrList(CQGameVariable.equipstr);
				}
				else
                {
                    // The default is the Values field of row 33 of system_setting. If that row is
                    // missing, equipstr keeps its previous value and is still applied.
                    system_setting systemSetting = GameData.getInstance.getTableByID<system_setting>(TABLE_NAME.system_setting, 33);
                    if (systemSetting != null)
                    {
                        CQGameVariable.equipstr = systemSetting.Values;
                    }
                    CQGameSet.setPickStrList(CQGameVariable.equipstr);
                }
                Log.log("发送请求自动拾取数据返回");
            }
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 设置拾取物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool setPickup(JsonReceiveData receiveData)
        {
             if (receiveData.isSuccess())
            {
                // Unlike getPickup, this stores any "pickupStr" that is present, including an
                // empty one.
                if (UtilJson.hasNode(receiveData.Data, "pickupStr"))
                {
                    CQGameVariable.equipstr = UtilJson.getStr(receiveData.Data, "pickupStr");
                    CQGameSet.setPickStrList(CQGameVariable.equipstr);
                }
            }
            return receiveData.isSuccess();
		}



		/// <summary>
		/// 获取商店列表数据
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getShopList(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{

			}

			return receiveData.isSuccess();


		}
		/// <summary>
		/// 购买物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool buyItem(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}

		/// <summary>
		/// 出售物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool saleItem(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{

			}
			return receiveData.isSuccess();

		}

		/// <summary>
		/// 兑换物品
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool exchangeRing(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				
			}
			return receiveData.isSuccess();

		}
	}
}
