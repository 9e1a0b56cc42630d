/*
 * Holds shared UI settings and server-list helpers. tools_Static_Statement keeps a page size and
 * two label arrays in static fields behind public get/set properties. Util_sever_tools works on
 * lists of WWServers: it sorts them by Id, finds one by Id, takes the first entry and filters the
 * recommended ones. It also maps an integer server state to a Color_TYPE, a status text and a
 * sprite name. The list helpers log a warning and return null for null or empty input, so callers
 * must check for null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WW
{
    /// <summary>
    ///  常用到的静态内容声明
    /// </summary>
    public class tools_Static_Statement
    {
        /// <summary>
        /// The default page size is 12. The setter accepts any value, including 0 or negatives,
        /// with no check.
        /// </summary>
        private static int sever_single_page_number_Max = 12;
        /// <summary>
        /// 服务器选择的单个界面容量个数
        /// </summary>
        public static int Sever_single_page_number_Max
        {
            set { sever_single_page_number_Max = value; }
            get { return (tools_Static_Statement.sever_single_page_number_Max); }
        }


        /// <summary>
        /// The getter hands out this array itself, so changing an element through Button_Name
        /// changes it for every later reader.
        /// </summary>
        private static string[] button_Name = { "世界频道", "当前频道", "帮派频道", "队伍频道", "系统频道"};
        /// <summary>
        /// 频道类型选择按钮类型
        /// </summary>
        public static string[] Button_Name
        {
            set { button_Name = value; }
            get { return (tools_Static_Statement.button_Name); }
        }


        /// <summary>
        /// The five entries follow the same channel order as button_Name, so one index picks the
        /// same channel in both arrays.
        /// </summary>
        private static string[] details_chat_button_Name = { "世 界", "当 前", "帮 派", "队 伍", "系 统" };
        /// <summary>
        /// 聊天框里的频道类型
        /// </summary>
        public static string[] Details_chat_button_Name
        {
            set { details_chat_button_Name = value; }
            get { return (tools_Static_Statement.details_chat_button_Name); }
        }

      


    }



    /// <summary>
    /// Util_sever_tools，服务区工具
    /// </summary>
    public class Util_sever_tools
    {

        /// <summary>
        /// 服务器比较,按照Id从小到大排序
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int Sort_Name_digital_large_to_Small(WWServers a, WWServers b)
        {
            // Orders by ascending Id: Ids 5 and 9 give -1, so List.Sort puts 5 first. Comparing
            // rather than subtracting keeps large or negative Ids from overflowing.
            int aId = a.Id;
            int bId = b.Id;
            if (aId < bId)
            {
                return -1;
            }
            else if (aId == bId)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 按服务Id，取得对应的WWServers，如果没找到，返回“null”。
        /// </summary>
        /// <param name="sever_id"></param>
        /// <param name="data_Box">从里面取，如果data_Box是空的返回"null"</param>
        /// <returns></returns>
        public static WWServers get_WWServers(int sever_id, List<WWServers> data_Box)
        {
            // Null and empty lists are rejected the same way, with a warning and a null result.
            if (data_Box == null || data_Box.Count == 0)
            {
                Log.warn("data_Box 不符合要求");
                return null;
            }
            // This is a linear scan, so with duplicate Ids the earliest entry wins.
            foreach (WWServers single_value in data_Box)
            {
                if (single_value.Id == sever_id)
                {
                    return single_value;
                }
            }
            // An Id that is not found also returns null, the same as bad input.
            Log.warn("没有找到目标");
            return null;
        }

        /// <summary>
        /// getAvailableServer，取得第一个有效的Server
        /// </summary>
        /// <returns></returns>
        public static WWServers getAvailableServer(List<WWServers> data_Box)
        {

            if (data_Box == null || data_Box.Count == 0)
            {
                Log.warn("data_Box 不符合要求");
                return null;
            }

            // The loop returns on its first pass, so the result is always data_Box[0]; no state or
            // field of the server is examined.
            foreach (WWServers single_value in data_Box)
            {
                return single_value;
            }
            return null;
        }
        /// <summary>
        /// 服务区颜色取
        /// </summary>
        /// <param name="State"></param>
        /// <returns></returns>
        public static Color_TYPE getServerState_coloe(int State)
        {
            // States with no case keep WHITE. Closed, stopped and not-yet-open all map to Gray.
            Color_TYPE temp = Color_TYPE.WHITE; ;
            switch (State)
            {
                case (int)sever_Color_state_zhuangtai.sever_closed:
                    temp = Color_TYPE.Gray;  
                    break;
                case (int)sever_Color_state_zhuangtai.sever_busting:
                    temp = Color_TYPE.HurtRED;
                    break;
                case (int)sever_Color_state_zhuangtai.sever_busy:
                    temp = Color_TYPE.YELLOW;
                    break;
                case (int)sever_Color_state_zhuangtai.sever_free:
                    temp = Color_TYPE.Green;
                    break;
                case (int)sever_Color_state_zhuangtai.sever_fire:
                    temp = Color_TYPE.ORANGE;
                    break;
                case (int)sever_Color_state_zhuangtai.sever_stop:
                    temp = Color_TYPE.Gray;
                    break;
                case (int)sever_Color_state_zhuangtai.sever_no_open:
                    temp = Color_TYPE.Gray;
                    break;
            }
            return temp;
        }
        /// <summary>
        /// 获取服务器状态描述
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string getServerState(int state)
        {
            // An unknown state returns the empty string.
            string result = "";
            switch (state)
            {
                case (int)sever_Color_state_zhuangtai.sever_closed:
                    result = "关闭";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_busting:
                    result = "爆满";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_busy:
                    result = "忙";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_free:
                    result = "空闲";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_fire:
                    result = "火热";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_stop:
                    result = "维护";
                    break;
                case (int)sever_Color_state_zhuangtai.sever_no_open:
                    result = "即将开服";
                    break;
            }
            return result;
        }


        /// <summary>
        /// 设置服务区状态的图片信息
        /// </summary>
        public static void set_ServerStatus_Pic(int State,UISprite pic)
        {
            // A null sprite ends the method after a warning, so nothing below runs without a
            // target.
            if (pic == null)
            {
                Log.warn("目标对象是无效的,方法结束");
                return;
            }
            // These cases compare against sever_Color_state_zhuangtau_pic, not the
            // sever_Color_state_zhuangtai enum used by the two methods above. Three sprite names
            // cover seven states, and an unmatched state leaves the sprite as it was.
            switch (State)
            {
                case (int)sever_Color_state_zhuangtau_pic.sever_closed:
                    Log.warn("+++++++++++++++++++++++++++++++++++++++++++++++++++");
                    UtilPic.setUISprite("huideng",pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_busting:
                    UtilPic.setUISprite("hongdeng", pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_busy:
                    UtilPic.setUISprite("hongdeng", pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_free:
                    UtilPic.setUISprite("lvdeng", pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_fire:
                    UtilPic.setUISprite("hongdeng", pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_stop:
                    UtilPic.setUISprite("huideng", pic);
                    break;
                case (int)sever_Color_state_zhuangtau_pic.sever_no_open:
                    UtilPic.setUISprite("huideng", pic);
                    break;
            }
        }



        /// <summary>
        /// 服务器推荐状态的集合
        /// </summary>
        /// <param name="original_data">必须非空</param>
        /// <returns></returns>
        public static List<WWServers> recommend_server_Box(List<WWServers> original_data)
        {
            if (original_data == null || original_data.Count == 0)
            {
                Log.warn("数据不符合要求");
                return null;
            }
            // A new list is built, so the caller's list is left unchanged.
            List<WWServers> recommend_Box = new List<WWServers>();
            foreach (WWServers tempServer in original_data)
            {
                // Only servers whose IsRecommended equals is_Recommended.ture are kept, in their
                // original order.
                if (tempServer.IsRecommended == is_Recommended.ture)
                {
                    recommend_Box.Add(tempServer);
                }
            }
            // No match returns null rather than an empty list, so null means either bad input or
            // no recommended server.
            if (recommend_Box.Count == 0)
            {
                return null;
            }
            return recommend_Box;
        }



    }

}
