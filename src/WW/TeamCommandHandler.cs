/*
 * Handles the server's team, friend and ranking replies. Each public method takes one
 * JsonReceiveData, acts only when isSuccess() holds, and returns that same flag, so a failed reply
 * changes no state and yields false. On success a handler picks one node out of Data, such as
 * TeamRoleList, rkList or roleFriends, and hands it to a UtilJsonCommandData store. Handlers that
 * change team membership then call XiaoZuDui.Instance.InitPanel after the store is written. When a
 * reply leaves the player outside a team, the handler clears CQGameVariable.myDuiWu and calls
 * CQGameSet.reshHpImage before rebuilding the panel.
 */
using LitJson;

namespace WW
{
    public class TeamCommandHandler : IJsonCommandHandler
    {

        /// <summary>
        /// Stores the rkList node as government data only when that node exists. A successful reply
        /// without it leaves the stored data unchanged and still returns true.
        /// </summary>
        public bool getGovernment(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData rkListData = UtilJson.getData(receiveData.Data, "rkList");

                if(UtilJson.hasNode(receiveData.Data, "rkList"))
                {
                    UtilJsonCommandData.setGovernment(rkListData);
                }
            }
            return receiveData.isSuccess();
        }

        public bool viewFriends(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Passes the roleFriends node straight to setViewFriends with no presence check,
                // so whatever getData yields for a missing node is what gets stored.
                JsonData rkListData = UtilJson.getData(receiveData.Data, "roleFriends");
                UtilJsonCommandData.setViewFriends(rkListData);
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// Builds one friendData from roleFriendsInfo and adds it under the Id that friendData
        /// itself parsed, so the key always matches the entry's own Id.
        /// </summary>
        public bool addFriends(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = UtilJson.getData(receiveData.Data, "roleFriendsInfo");
                friendData fd = new friendData(data);
                UtilJsonCommandData.addFirendsData(fd.Id,fd);
            }
            return receiveData.isSuccess();
        }

        public bool delFriends(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Removes the stored friend named by the reply's integer id field.
                int id = UtilJson.getInt(receiveData.Data, "id");
                UtilJsonCommandData.delFirendsData(id);
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Chooses the target list by rankType: 0 goes to the level ranking and 1 to the guild
        /// ranking. Any other value, or a reply without rkList, stores nothing and still returns
        /// true. For example, rankType 2 with a full rkList is dropped.
        /// </summary>
        public bool getRank(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = receiveData.Data;
                int rankType = UtilJson.getInt(receiveData.Data, "rankType");
                if (UtilJson.hasNode(data, "rkList"))
                {
                    JsonData rkListData = UtilJson.getData(data, "rkList");
                    if (rankType == 0)
                    {
                        UtilJsonCommandData.CommandTeamLevelRkList(rkListData);
                    }
                    else if (rankType == 1)
                    {
                        UtilJsonCommandData.CommandTeamGuildRkList(rkListData);
                    }
                }
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Replaces the stored team roster with TeamRoleList. Unlike the invite and kick replies,
        /// it does not rebuild the XiaoZuDui panel afterwards.
        /// </summary>
        public bool makeTeam(JsonReceiveData receiveData)
        {
           
           Log.error("进来");
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                 UtilJsonCommandData.CommandTeamRoleList(roleData);



            }
            return receiveData.isSuccess();
        }


        public bool invitaTeam(JsonReceiveData receiveData)
        {
            
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }

        public bool invitaTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Hands the whole reply body, not a single node, to BriraTroHelper.commandYaoQing.
                BriraTroHelper.commandYaoQing(receiveData.Data);
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Stores the new roster and then calls InitPanel. leaveTeamRce, roleInTeamRce and
        /// makeoverTeamRce repeat the same two steps in the same order.
        /// </summary>
        public bool agreeInvitaTeam(JsonReceiveData receiveData)
        {
         
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                UtilJsonCommandData.CommandTeamRoleList(roleData);
                XiaoZuDui.Instance.InitPanel();
             
            }
            return receiveData.isSuccess();
        }


        public bool refuseInvitaTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
               
            }
            return receiveData.isSuccess();
        }

        public bool refuseInvitaTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Drops the local team reference instead of storing TeamRoleList, then refreshes HP images
        /// and the panel. shotoffRoleRce runs these same three steps when its reply carries no
        /// roster.
        /// </summary>
        public bool leaveTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                // Clearing myDuiWu comes first, so reshHpImage and InitPanel both run with no team
                // set.
                CQGameVariable.myDuiWu = null;
                CQGameSet.reshHpImage();
                XiaoZuDui.Instance.InitPanel();

            }
            return receiveData.isSuccess();
        }

        public bool leaveTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                UtilJsonCommandData.CommandTeamRoleList(roleData);
                XiaoZuDui.Instance.InitPanel();
            }
            return receiveData.isSuccess();
        }




        public bool applyJoinTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
               
            }
            return receiveData.isSuccess();
        }
        public bool applyJoinTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only writes the informId field to the error log; no stored state changes.
                Log.error(UtilJson.getInt(receiveData.Data, "informId"));
            }
            return receiveData.isSuccess();
        }


        public bool getTeamAppList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }

        public bool agreeAppTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();

        }


        public bool roleInTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                UtilJsonCommandData.CommandTeamRoleList(roleData);
                XiaoZuDui.Instance.InitPanel();
            }
            return receiveData.isSuccess();
        }

        public bool refuseAppTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }
        public bool refuseAppTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();

        }

        public bool getGuildTeamList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }

        public bool getFuJinTeamList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// Stores TeamRoleList only when the node exists and getData returns non-null; if either
        /// check fails, the previous roster stays. No panel rebuild follows, unlike the other
        /// roster handlers.
        /// </summary>
        public bool getMyTeamList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData team = receiveData.Data;
                if (UtilJson.hasNode(team, "TeamRoleList"))
                {
                     JsonData teamRoleList = UtilJson.getData(team, "TeamRoleList");
                    if (teamRoleList != null)
                    {
                        UtilJsonCommandData.CommandTeamRoleList(teamRoleList);
                    }
                }
            }
            return receiveData.isSuccess();
        }

        public bool shoutTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
               
            }
            return receiveData.isSuccess();
        }

        public bool shotoffRole(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
               
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// The reply decides the outcome. With TeamRoleList present, the roster is replaced and the
        /// panel rebuilt. Without it, the player is treated as out of the team: myDuiWu is cleared
        /// and HP images are refreshed before the same rebuild.
        /// </summary>
        public bool shotoffRoleRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData team = receiveData.Data;

                if (UtilJson.hasNode(team, "TeamRoleList"))
                {
                    UtilJsonCommandData.CommandTeamRoleList(UtilJson.getData(team, "TeamRoleList"));
                    XiaoZuDui.Instance.InitPanel();
                }
                else
                {
                    CQGameVariable.myDuiWu = null;
                    CQGameSet.reshHpImage();
                    XiaoZuDui.Instance.InitPanel();
                }
            }
            return receiveData.isSuccess();
        }

        public bool makeoverTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }
        public bool makeoverTeamRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData roleData = UtilJson.getData(receiveData.Data, "TeamRoleList");
                UtilJsonCommandData.CommandTeamRoleList(roleData);
                XiaoZuDui.Instance.InitPanel();
            }
            return receiveData.isSuccess();

        }

        public bool getFujinRole(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
               
            }
            return receiveData.isSuccess();
        }

        public bool getGuildRole(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }
    }
}
