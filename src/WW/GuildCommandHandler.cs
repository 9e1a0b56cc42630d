/*
 * Handles guild replies from the server and mirrors the results into client state. Every handler
 * takes a JsonReceiveData, acts only when isSuccess() is true, and returns that same flag. The
 * shared state is CQGameVariable.myCQGuildData. applyJoin and getGuildInfo set it from a
 * "guildInfo" node, or null it when the node is absent. exitGuild and delRoleRec drop it when the
 * local role leaves. List payloads go to UtilJsonCommandData to be stored. CQGameSet.reshHpImage
 * is called after membership-related changes, so the display follows the updated guild state.
 */
using LitJson;
using UnityEngine;

namespace WW
{
   public class GuildCommandHandler : IJsonCommandHandler
	{
		/// <summary>
		/// 行会创建
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool createGuild(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 邀约加入
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool inviteJoin(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 响应邀约加入
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool inviteJoinRce(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 行会申请加入列表
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getApplyGuild(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// The "guilds" node is optional, and without it nothing is stored for the join
				// list.
				if (UtilJson.hasNode(codeInfo, "guilds"))
				{
					UtilJsonCommandData.ComCQGuildJoinData(UtilJson.getData(codeInfo, "guilds"));
				}
				// This refresh runs on every successful reply, whether or not a guild list came
				// with it.
				CQGameSet.reshHpImage();
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 申请行会加入
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool applyJoin(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// A "guildInfo" node means the role is now in a guild and its data is stored.
				// Without it the application is waiting for approval.
				if (UtilJson.hasNode(codeInfo, "guildInfo"))
				{
					UtilJsonCommandData.ComMyCQGuildData(UtilJson.getData(codeInfo, "guildInfo"));
				}
				else
				{
					// The local guild is nulled while the application is pending, so the client
					// does not act as if it were a member. The tip and the error log both carry
					// the approval-needed text.
					CQGameVariable.myCQGuildData = null;
					UGUIUtilTips.showTips("需要批准", true);
					Log.error("需要批准");
				}
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 根据名称查询行会列表
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getGuildByName(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// This uses the same join-list store as getApplyGuild, so a name search and the
				// apply list fill the same data.
				if (UtilJson.hasNode(codeInfo, "guilds"))
				{
					UtilJsonCommandData.ComCQGuildJoinData(UtilJson.getData(codeInfo, "guilds"));
				}
				else
				{
					// An empty search result is only logged, and nothing is stored for it.
					Log.error("无行会");
				}
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 获取行会信息
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getGuildInfo(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// Here the absence of "guildInfo" means the role has no guild, so the local guild
				// reference is cleared rather than left stale.
				if (UtilJson.hasNode(codeInfo, "guildInfo"))
				{
					UtilJsonCommandData.ComMyCQGuildData(UtilJson.getData(codeInfo, "guildInfo"));
				}
				else
				{
					CQGameVariable.myCQGuildData = null;
					Log.error("无行会");
				}
			}
			return receiveData.isSuccess();
		}

		/// <summary>
		/// 获取行会日志
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getGuildLog(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// Only the presence of "logInfo" is checked. The whole Data object, not just that
				// node, goes to CQGuildLogs.
				if (UtilJson.hasNode(codeInfo, "logInfo"))
				{
					// The created CQGuildLogs instance is not kept here, so any effect comes from
					// its constructor.
					new CQGuildLogs(codeInfo);
					
				}
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 获取行会成员
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getGuildMumbers(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// The key is spelled "mumbers", and it must match the field name in the server
				// payload for the member list to be stored.
				if (UtilJson.hasNode(codeInfo, "mumbers"))
				{
					UtilJsonCommandData.ComMyCQGuildRoleData(UtilJson.getData(codeInfo, "mumbers"));
				}
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 退出行会
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool exitGuild(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				// The member list is cleared before the reference is dropped, so any code still
				// holding that list object sees it empty.
				if (CQGameVariable.myCQGuildData != null)
				{
					CQGameVariable.myCQGuildData.cqguildRoleList.Clear();
					CQGameVariable.myCQGuildData = null;
				}
				// The refresh runs even when the role had no guild to clear.
				CQGameSet.reshHpImage();
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 踢出行会
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool kickOffGuild(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}

		/// <summary>
		/// 行会职位变更
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool changePosition(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 行会申请
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getApplyRole(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
				if (UtilJson.hasNode(codeInfo, "applyInfos"))
				{
					UtilJsonCommandData.ComCQGuildApplyData(UtilJson.getData(codeInfo, "applyInfos"));
				}
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 同意入会
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool agreeApplyJoin(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 编辑宗旨
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool modifyGuildDesc(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 会主禅让
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool makeOverPresident(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 清楚行会申请列表
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool cleanApplyList(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();

		}
		/// <summary>
		/// 切换自动同意
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool autoAgree(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				JsonData codeInfo = receiveData.Data;
			}
			return receiveData.isSuccess();


		}
		/// <summary>
		/// 删除行会成员广播
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool delRoleRec(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
                // Removals are split by whose role is named. If the removed roleId is the local
                // role (CQGameVariable._cqRoleBase.id), the whole local guild is discarded.
                // Otherwise only that member is removed by id.
                var roleId = UtilJson.getInt(receiveData.Data, "roleId");
                if (roleId == CQGameVariable._cqRoleBase.id)
                {
                    if (CQGameVariable.myCQGuildData != null)
                    {
                        CQGameVariable.myCQGuildData.cqguildRoleList.Clear();
                        CQGameVariable.myCQGuildData = null;
                    }
				}
                else
				{
                    UtilJsonCommandData.delMyCQGuildRoleId(roleId);
                }
				CQGameSet.reshHpImage();
			}
			return receiveData.isSuccess();
		}
		/// <summary>
		/// 添加行会成员广播
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool addRoleRec(JsonReceiveData receiveData)
        {

			if (receiveData.isSuccess())
			{
                // The new member's data is read from the "roleJson" node and added to the local
                // guild. The refresh then follows so the display includes them.
                UtilJsonCommandData.addGuildRole(UtilJson.getData(receiveData.Data, "roleJson"));
				CQGameSet.reshHpImage();
			}
			return receiveData.isSuccess();
		}
	}
}
