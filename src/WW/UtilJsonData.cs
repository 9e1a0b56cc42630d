/*
 * Turns server JSON and '|'/'#'-delimited strings into client game state, then refreshes whichever
 * UI panels are open. Nearly every method is static and writes straight into shared stores on
 * CQGameVariable and GameVariable, such as equipment by slot, props by item id, mail by id,
 * currencies, fight data, tasks and skill bars, so the last message handled wins for each key.
 * Batch handlers loop over a JSON array, hand each element to a single-entry upsert like propsAdd
 * or setCqEquips, and then run a refresh like resultItemInit. The class also keeps static caches
 * of its own, such as star data, box records and a table snapshot, which later lookups like
 * TiQuData read back.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;
using System.Linq;

namespace WW
{
	/// <summary>
	/// Every member is static and the class holds no instance state, so each field below is shared
	/// by all callers and by every message handled during the session.
	/// </summary>
	public class UtilJsonData
	{
		/// <summary>
		/// Collects per-id star values across every JieXiData call. Nothing in this class clears
		/// it, so ids only accumulate and existing values change only through the rules in
		/// JieXiData.
		/// </summary>
		public static Dictionary<int, int> dataDic2 = new Dictionary<int, int>();

		/// <summary>
		/// Holds the last raw reward string taken by roleRoleStoryHandele. The parameter of
		/// jiexistarRewardStr has the same name and shadows this field inside that method.
		/// </summary>
		private static string starRewardStr;

		/// <summary>
		/// Key-ordered copy of dataDic2, rebuilt as a new dictionary at the end of each JieXiData
		/// call. TiQuData reads this copy, so a caller holding the old reference does not see later
		/// updates.
		/// </summary>
		public static Dictionary<int, int> dataDic = new Dictionary<int, int>();
		/// <summary>
		/// Maps the first field of each reward segment to a two-item list of its second and third
		/// fields. It is cleared and rebuilt on every jiexistarRewardStr call.
		/// </summary>
		public static Dictionary<string, List<string>> starRewardStrDic = new Dictionary<string, List<string>>();
		/// <summary>
		/// Raw story string from the last roleRoleStoryHandele call, kept after parsing.
		/// </summary>
		public static string dataStr;

		/// <summary>
		/// Set only by roleFight, and copied into the shared fight data only when non-zero.
		/// </summary>
		private static int fightid;
		/// <summary>
		/// Raw fightServer JSON text from roleFight, kept alongside its parsed form in
		/// GameVariable.chonglianJson.
		/// </summary>
		private static string chonglianStr;

        #region 装备系统

        /// <summary>
        /// Applies power and attribute updates to the current role base, then refreshes the
        /// experience and attribute-detail panels if they are open. Nothing happens at all when no
        /// role base exists yet.
        /// </summary>
        public static void setAttRec(JsonData data)
        {
            if (CQGameVariable._cqRoleBase != null)
            {
                Log.log("----------------------同步属性 和战斗力");
                // Each part is optional, so a message carrying only power leaves the attribute
                // object untouched, and the reverse.
                if (UtilJson.hasNode(data, "power"))
                {
                    int power = UtilJson.getInt(data, "power");
                    CQGameVariable._cqRoleBase.power = power;
                }
                if (UtilJson.hasNode(data, "roleAtt"))
                {
                    string str = UtilJson.getStr(data, "roleAtt");
                    // The whole property object is replaced rather than merged, and it is built
                    // with the roleId and typeId carried in the same message.
                    CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(str, UtilJson.getInt(data, "roleId"), UtilJson.getInt(data, "typeId"));
                }
                // FindObjectOfType returns null when no active instance exists, so each panel is
                // refreshed only while it is in the scene.
                experienceCon _experienceCon = UnityEngine.Object.FindObjectOfType<experienceCon>();
                if (_experienceCon != null)
                {
                    _experienceCon.setFightingText();
                }
                attributeDetails _attributeDetails1 = UnityEngine.Object.FindObjectOfType<attributeDetails>();
                if (_attributeDetails1 != null)
                {
                    _attributeDetails1.resinit();
                }
            }
        }

        /// <summary>
        /// Stores each array element as an equipped item under its own Place. Slots not mentioned
        /// in the array keep their old contents, because nothing is cleared first. Both backpack
        /// views are refreshed once, after the whole loop.
        /// </summary>
        public static void setAllEquips(JsonData data)
        {
            Log.log("存储所有装备");
            // When two elements share a Place, the later one overwrites the earlier one in
            // setCqEquips.
            for (int i = 0; i < data.Count; i++)
            {
                CQPackData _cqPackDatas = new CQPackData(data[i]);

                setCqEquips(_cqPackDatas.Place, _cqPackDatas);
            }
            commonBackPackCon _commonBackPackCon = UnityEngine.Object.FindObjectOfType<commonBackPackCon>();
            if (_commonBackPackCon != null)
            {
                _commonBackPackCon.commadBraek();
            }
            independCommonBackPack _independCommonBackPack = UnityEngine.Object.FindObjectOfType<independCommonBackPack>();
            if (_independCommonBackPack != null)
            {
                _independCommonBackPack.commadBraek();
            }
        }

        /// <summary>
        /// Fills the same slot store as setAllEquips but refreshes no UI, so the caller must
        /// refresh any open backpack itself.
        /// </summary>
        public static void setAllEquips_2(JsonData data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                // The result of this lookup is discarded; only the CQPackData built on the next
                // line is stored.
                UtilJson.getData(data[i], "id");
                CQPackData _cqPackDatas = new CQPackData(data[i]);

                setCqEquips(_cqPackDatas.Place, _cqPackDatas);
            }
        }


        /// <summary>
        /// Upserts the item into the slot keyed by type, which callers here pass as the item's own
        /// Place.
        /// </summary>
        public static void setCqEquips(int type, CQPackData itData)
        {
            if (CQGameVariable.CqEquipsList.ContainsKey(type))
            {
                CQGameVariable.CqEquipsList[type] = itData;
            }
            else
            {
                CQGameVariable.CqEquipsList.Add(type, itData);
            }

            // The chuansong flag is only raised here, from whatever item now sits in the slot;
            // lowering it is left to removeCqEquips.
            if(CQGameVariable.CqEquipsList[type].DataID == 1234)
            {
                CQGameVariable.chuansong = true;
            }
        }

        /// <summary>
        /// Returns null for an empty slot, so callers must check before reading fields.
        /// </summary>
        public static CQPackData getCqEquips(int type)
        {
            if (CQGameVariable.CqEquipsList.ContainsKey(type))
                return CQGameVariable.CqEquipsList[type];
            return null;
        }

        /// <summary>
        /// Removing an unknown slot does nothing. The flag is cleared before the entry is dropped,
        /// because the DataID can only be read while the item is still in the dictionary.
        /// </summary>
        public static void removeCqEquips(int type)
        {
            if (CQGameVariable.CqEquipsList.ContainsKey(type))
            {
                if (CQGameVariable.CqEquipsList[type].DataID == 1234)
                {
                    CQGameVariable.chuansong = false;
                }
                CQGameVariable.CqEquipsList.Remove(type);
            }

        }
        /// <summary>
        /// Linear search by item instance Id across all equipped slots. It returns the first match
        /// in dictionary enumeration order, or null.
        /// </summary>
        public static CQPackData getIdEquips(int id)
        {
            foreach (CQPackData value in CQGameVariable.CqEquipsList.Values)
            {
                if (value.Id == id)
                    return value;
            }
            return null;
        }

        /// <summary>
        /// Finds the equipped item with this instance Id and removes its slot entry by Place. The
        /// chuansong flag is not touched on this path.
        /// </summary>
        public static void removeIdEquips(int id)
        {
            foreach (CQPackData value in CQGameVariable.CqEquipsList.Values)
            {
                if (value.Id == id && CQGameVariable.CqEquipsList.ContainsKey(value.Place))
                {
                    CQGameVariable.CqEquipsList.Remove(value.Place);
                    // Leaving the loop right after Remove matters, because continuing to enumerate
                    // Values after the dictionary changes would throw InvalidOperationException.
                    break;
                }
            }

        }
        /// <summary>
        /// Read-only despite its name: it looks up the stditems table row for each equipped item
        /// and returns the first row whose StdMode equals std, or null. With several matches, the
        /// row returned depends on enumeration order.
        /// </summary>
        public static cq_info_stditems removeStd(int std)
        {
            foreach (CQPackData value in CQGameVariable.CqEquipsList.Values)
            {
                // The table is keyed by the item's DataID, not by its instance Id.
                cq_info_stditems _cq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, value.DataID);
                if (_cq_info_stditems.StdMode == std)
                {
                    return _cq_info_stditems;
                }
            }
            return null;
        }
        #endregion
        #region 英雄身上钱
        /// <summary>
        /// Overwrites the amount rather than adding to it. For example, setting Gold to 100 and
        /// then to 50 leaves 50.
        /// </summary>
        public static void setCqCurrency(cqCurrency type, int num)
        {
            if (CQGameVariable.CqCurrencyData.ContainsKey(type))//类型
            {
                CQGameVariable.CqCurrencyData[type] = num;
            }
            else
            {
                CQGameVariable.CqCurrencyData.Add(type, num);
            }
        }
        /// <summary>
        /// An unknown currency reads as 0, so "never set" cannot be told apart from "set to zero".
        /// </summary>
        public static int getCqCurrency(cqCurrency type)
        {
            if (CQGameVariable.CqCurrencyData.ContainsKey(type))//类型
            {
                return CQGameVariable.CqCurrencyData[type];
            }
            return 0;
        }
        #endregion
        #region 邮件系统
        /// <summary>
        /// 所有邮件列表
        /// </summary>
        /// <param name="data"></param>
        public static void storageHanld(JsonData data)
        {
            // Null input is ignored. Each element is upserted by its mailId, and mails missing
            // from the array stay in MailDatas.
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // The key comes from the raw mailId node, not from the constructed
                    // mailItemData.
                    int id = UtilJson.getInt(data[i], "mailId");
                    mailItemData mailData = new mailItemData(data[i]);

                    mailAdd(id, mailData);
                }
            }

        }
        /// <summary>
        /// 邮件获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static mailItemData getMailId(int id)
        {
            if (CQGameVariable.MailDatas.ContainsKey(id))
                return CQGameVariable.MailDatas[id];
            return null;
        }
        /// <summary>
        /// 邮件添加
        /// </summary>
        /// <param name="id"></param>
        /// <param name="it"></param>
        public static void mailAdd(int id, mailItemData it)
        {
            // A repeated id replaces the stored mail object entirely instead of merging fields.
            if (CQGameVariable.MailDatas.ContainsKey(id))
            {
                CQGameVariable.MailDatas[id] = it;
            }
            else
            {
                CQGameVariable.MailDatas.Add(id, it);
            }
        }
        /// <summary>
        /// 邮件删除
        /// </summary>
        /// <param name="id"></param>
        public static void deleteMailData(int id)
        {
            // Deleting an id that is not present is a silent no-op, which lets delMuchMail take
            // stale or repeated ids.
            if (CQGameVariable.MailDatas.ContainsKey(id))
            {
                CQGameVariable.MailDatas.Remove(id);
            }
        }
        /// <summary>
        /// Writes 0 into IsRead for a stored mail; unknown ids are ignored.
        /// </summary>
        public static void readMailId(int id)
        {
            if (CQGameVariable.MailDatas.ContainsKey(id))
            {
                CQGameVariable.MailDatas[id].IsRead = 0;
            }
        }
        /// <summary>
        /// Deletes each id in list order. Duplicates and missing ids have no effect beyond the
        /// first successful removal.
        /// </summary>
        public static void delMuchMail(List<int> idList)
        {
            for (int i = 0; i < idList.Count; i++)
            {
                deleteMailData(idList[i]);
            }
        }
        #endregion
        #region 邮件领取道具
        /// <summary>
        /// Stores nothing here: each element is turned into a CQPackData and handed to
        /// CQGameSet.sendAddEquip along with its own Id.
        /// </summary>
        public static void setEquipItemRec(JsonData data)
        {
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    CQPackData itData = new CQPackData(data[i]);

                    // The Id is passed separately even though the same object carries it.
                    CQGameSet.sendAddEquip(itData, itData.Id);
                }
            }

        }
        #endregion

        #region 祝福成功
        /// <summary>
        /// Shows the result of a luck blessing. itemId 0 gives the failure tip. A found item with
        /// num &gt; 0 gives the success tip plus a system chat line. A found item with num &lt;= 0
        /// gives the failure tip. An itemId not among equipped items shows nothing.
        /// </summary>
        public static void setAddLuck(JsonData data)
        {
            int itemId = UtilJson.getInt(data, "itemId");
            int num = UtilJson.getInt(data, "num");
            // The item is looked up only among equipped items via getIdEquips, not in the bag.
            if (itemId != 0)
            {
                CQPackData mData = getIdEquips(itemId);
                if (mData != null)
                {
                    // The tip text is fixed, while the chat line carries the real num; for
                    // example, num 2 adds a green "+2" after the item name coloured by its
                    // quality.
                    if (num > 0)
                    {
                        UGUIUtilTips.showTips("武器幸运+1");
                        CQGameSet.addSysTemChat("成功将" + GameColor.getQualityColorsUGUIStringLable((colorType)mData.InfoData.Quality, mData.InfoData.Name) + "幸运" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + num));
                    }
                    else
                    {
                        UGUIUtilTips.showTips("祝福失败");
                    }

                }

            }
            else
            {
                UGUIUtilTips.showTips("祝福失败");
            }
        }
        #endregion


        /// <summary>
        /// Applies a bag delta: each element with num &gt; 0 is upserted into PropDatas by itemId,
        /// and any other element removes that itemId. Null data only logs.
        /// </summary>
        public static void resultHanld(JsonData data)
        {
            Log.log("存储背包数据");
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    int id = UtilJson.getInt(data[i], "itemId");
                    int num = UtilJson.getInt(data[i], "num");
                    int infoId = UtilJson.getInt(data[i], "infoId");
                    int place = UtilJson.getInt(data[i], "place");
                    Log.log("添加数据成功");
                    // A positive count stores the whole CQPackData, replacing any existing stack
                    // with the same itemId instead of adding counts.
                    if (num > 0)
                    {
                        CQPackData propData = new CQPackData(data[i]);
                        propsAdd(id, propData);
                    }
                    else if (num <= 0)
                    {
                        // deletePropData refreshes the UI on its own, so a batch with n removals
                        // triggers n refreshes plus the final one below.
                        deletePropData(id);
                    }
                }
                // Runs once after the loop so open panels see the whole batch.
                resultItemInit();
            }
            else
            {
                Log.log("数据为空");
            }
        }


        /// <summary>
        /// Like resultHanld, but place decides the target. Place 1 goes to the bag with the same
        /// add-or-remove rule, and any other place is stored as equipment. For example, {itemId 7,
        /// num 0, place 1} removes prop 7, while an element with place 3 is upserted into the slot
        /// given by its Place.
        /// </summary>
        public static void resultItemUpdata(JsonData data)
        {
            Log.log("存储背包数据");
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    int id = UtilJson.getInt(data[i], "itemId");
                    int num = UtilJson.getInt(data[i], "num");
                    int infoId = UtilJson.getInt(data[i], "infoId");
                    int place = UtilJson.getInt(data[i], "place");

                    // Only place 1 is treated as the bag. Every other value, including 0, takes
                    // the equipment branch.
                    if (place == 1)
                    {
                        Log.log("添加数据成功");
                        if (num > 0)
                        {
                        CQPackData propData = new CQPackData(data[i]);
                        propsAdd(id, propData);
                    }
                        else if (num <= 0)
                        {
                            deletePropData(id);
                        }
                    }
                    else
                    {
                        // Equipment elements are stored whatever their num, so a zero count still
                        // occupies the slot.
                        CQPackData itData = new CQPackData(data[i]);
                        setCqEquips(itData.Place, itData);
                    }
                }

                resultItemInit();
            }
            else
            {
                Log.log("数据为空");
            }
        }


        /// <summary>
        /// Removes a bag entry by item instance id, then refreshes the UI even when the id was not
        /// present.
        /// </summary>
        public static void deletePropData(int id)
        {
            if (CQGameVariable.PropDatas.ContainsKey(id))
            {
                Log.log("删除当前背包id数据");
                CQGameVariable.PropDatas.Remove(id);

            }
            // The refresh runs outside the if, so callers that only need a UI update also get it
            // here.
            resultItemInit();


        }

        /// <summary>
        /// Refreshes each inventory-related panel that is currently in the scene, then updates the
        /// potion count.
        /// </summary>
        public static void resultItemInit()
        {

            // Each panel is looked up fresh every time, so closed panels cost a scene search but
            // are skipped.
            equipGameCon _equipGameCon = UnityEngine.Object.FindObjectOfType<equipGameCon>();

            if (_equipGameCon != null)
            {
                _equipGameCon.setItemData();
            }
            independCommonBackPack _independCommonBackPack = UnityEngine.Object.FindObjectOfType<independCommonBackPack>();
            if (_independCommonBackPack != null)
            {
                _independCommonBackPack.commadBraek();
            }
            Log.log("------ ----------------------------- //刷新界面显示");
            equipUpShowCon _equipUpShowCon = UnityEngine.Object.FindObjectOfType<global::equipUpShowCon>();
            if (_equipUpShowCon != null)//装备升级
            {
                _equipUpShowCon.restInit();
            }
            experienceCon _experienceCon = UnityEngine.Object.FindObjectOfType<experienceCon>();
            if (_experienceCon != null)//经验设置
            {

                _experienceCon.setHuiChengNum();
            }
            // Unlike the panels above, this call has no null check; it relies on yao.Instance
            // being available whenever inventory changes.
            yao.Instance.setYaoNum();
        }

        /// <summary>
        /// Looks up by item instance id, the PropDatas key, and returns null when absent.
        /// </summary>
        public static CQPackData getProp(int id)
        {
            if (CQGameVariable.PropDatas.ContainsKey(id))
            {
                return CQGameVariable.PropDatas[id];
            }
            return null;
        }
        /// <summary>
        /// 获取道具收集
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static CQPackData getPropEx(int id)
        {
            // Matches by DataID, the item template, rather than by instance key, and skips stacks
            // with Num 0 or less. It returns the first such stack found, or null.
            foreach (var it in CQGameVariable.PropDatas.Values)
            {
                if (id == it.DataID && it.Num > 0)
                    return it;
            }
            return null;
        }
        /// <summary>
        /// 获取道具总数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int getPropNum(int id)
        {
            // Sums Num across every stack sharing this DataID. For example, stacks of 3 and 5 give
            // 8. Stacks with non-positive Num are included in the sum, and an unknown id gives 0.
            int num = 0;
            foreach (var it in CQGameVariable.PropDatas.Values)
            {
                if (id == it.DataID)
                    num += it.Num;
            }
            return num;
        }
        /// <summary>
        /// 道具添加
        /// </summary>
        /// <param name="id"></param>
        /// <param name="it"></param>
        public static void propsAdd(int id, CQPackData it)
        {
            // Replaces the stored object, so counts are not accumulated: an existing stack of 3
            // followed by an incoming stack of 5 leaves 5.
            if (CQGameVariable.PropDatas.ContainsKey(id))
            {
                CQGameVariable.PropDatas[id] = it;
            }
            else
            {
                CQGameVariable.PropDatas.Add(id, it);
            }
        }



        /// <summary>
        /// Removes traded items. idStr holds '|'-separated records whose first '#' field is the
        /// item id, for example "101#2|102#1" deletes props 101 and 102. Fields after the first are
        /// not used.
        /// </summary>
        public static void confirmTradeRceDel(string idStr)
        {
            Log.log("删除交易掉的物品" + idStr);
            // RemoveEmptyEntries drops empty records, so a trailing '|' adds no iteration.
            string[] array = UtilTools.splitStrs(idStr, '|', StringSplitOptions.RemoveEmptyEntries);
            foreach (var s in array)
            {
                int[] items = UtilTools.splitInts(s, '#', StringSplitOptions.RemoveEmptyEntries);
                // Each deletion removes the whole stack and triggers its own UI refresh.
                deletePropData(items[0]);
            }
        }

        /// <summary>
        /// Keeps both raw strings in static fields and parses them: story stars first, then
        /// rewards. Null data leaves every cache untouched.
        /// </summary>
        public static void roleRoleStoryHandele(JsonData data)
        {
            if (data != null)
            {
                dataStr = UtilJson.getStr(data, "storyInfoStr");
                starRewardStr = UtilJson.getStr(data, "starRewardStr");
                // JieXiData merges into dataDic2, whereas jiexistarRewardStr clears and rebuilds
                // its dictionary.
                JieXiData(dataStr);
                jiexistarRewardStr(starRewardStr);
            }
        }
        /// <summary>
        /// Rebuilds starRewardStrDic from "key#a#b" segments. For example, "3#x#y|4#p#q" yields
        /// {"3":[x,y], "4":[p,q]}.
        /// </summary>
        public static void jiexistarRewardStr(string starRewardStr)
        {
            // Clearing happens first, so an empty string leaves the dictionary empty rather than
            // unchanged.
            starRewardStrDic.Clear();
            if (starRewardStr != "")
            {
                // Split keeps empty entries, so an empty segment, such as one from a trailing '|',
                // has no second field and a[1] throws IndexOutOfRangeException. Segments with
                // fewer than three '#' fields throw the same way.
                string[] arry = starRewardStr.Split('|');
                // Each segment gets its own list, holding fields 1 and 2 of that segment.
                List<string> list = new List<string>();
                for (int i = 0; i < arry.Length; i++)
                {
                    // The list created before the loop is never used, because each iteration
                    // replaces it with a fresh one.
                    list = new List<string>();
                    string[] a = arry[i].Split('#');
                    list.Add(a[1]);
                    list.Add(a[2]);
                    // Only the first occurrence of a key is inserted, and later duplicates are
                    // ignored.
                    if (!(starRewardStrDic.ContainsKey(a[0])))
                    {
                        starRewardStrDic.Add(a[0], list);
                    }
                }

            }
        }
        /// <summary>
        /// Merges star values into dataDic2 and then republishes a key-sorted copy as dataDic.
        /// Fields are re-parsed with Convert.ToInt32 at each use, so a bad field throws at its
        /// first use.
        /// </summary>
        public static void JieXiData(string data)
        {
            // Parses "id#flag#stars" segments separated by '|', where every field must be an
            // integer. A missing field throws IndexOutOfRangeException and a non-numeric or empty
            // field throws FormatException. Empty segments are skipped, so an empty input string
            // adds nothing.
            string[] ssss = data.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in ssss)
            {
                string[] ww = s.Split('#');
                // A new id gets a value right away: flag 1 with stars 0 stores 5, and anything
                // else stores the stars field. For example, "12#1#0" stores 5 and "13#0#2" stores
                // 2.
                if (!(dataDic2.ContainsKey(Convert.ToInt32(ww[0]))))
                {
                    if (Convert.ToInt32(ww[1]) == 1 && Convert.ToInt32(ww[2]) == 0)
                    {
                        dataDic2.Add(Convert.ToInt32(ww[0]), 5);
                    }
                    else
                    {
                        dataDic2.Add(Convert.ToInt32(ww[0]), Convert.ToInt32(ww[2]));
                    }
                }
                else if (Convert.ToInt32(ww[1]) == 1 && Convert.ToInt32(ww[2]) > 0 && Convert.ToInt32(ww[2]) < 4 && dataDic2[Convert.ToInt32(ww[0])] <= 3)
                {
                    if (dataDic2[Convert.ToInt32(ww[0])] < Convert.ToInt32(ww[2]))
                    {
                        dataDic2[Convert.ToInt32(ww[0])] = Convert.ToInt32(ww[2]);
                    }
                }
                else if (Convert.ToInt32(ww[1]) == 1 && Convert.ToInt32(ww[2]) > 0 && Convert.ToInt32(ww[2]) < 4 && dataDic2[Convert.ToInt32(ww[0])] > 3)
                {
                    dataDic2[Convert.ToInt32(ww[0])] = Convert.ToInt32(ww[2]);
                }
            }

            // A new dictionary is built from the key-ordered pairs and assigned to the field, so
            // readers of dataDic only see the result once the whole string is processed.
            dataDic = dataDic2.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);

        }
        /// <summary>
        /// Reads the published dataDic rather than dataDic2, and returns 0 for ids that have no
        /// entry.
        /// </summary>
        public static int TiQuData(int id)
        {
            if (dataDic.ContainsKey(id))
            {
                return dataDic[id];
            }
            else
            {
                return 0;
            }
        }
        public static int getByBigIdStartNum(int bigId)
        {
            info_chapter mStoryData = GameData.getInstance.getTableByID<info_chapter>(TABLE_NAME.info_chapter, bigId);
            return 0;
        }
        /// <summary>
        /// Same lookup as TiQuData; the id is a key written by JieXiData.
        /// </summary>
        public static int getByXiaoIdStartNum(int xiaoId)
        {
            return TiQuData(xiaoId);
        }

        //-任务信息
        public static void roleTaskHandle(JsonData data)
        {
            // Null data is ignored. The end-task string is copied as received, and each
            // '|'-separated record of foreverTaskStr is added through roleTaskSingleHandle. Tasks
            // already held but not listed are kept.
            if (data != null)
            {
                string taskEnd = UtilJson.getStr(data, "endTaskStr");
                if (taskEnd != "")
                {
                    GameVariable.Roler.Ex.EndTaskStr = taskEnd;
                }
                else
                {
                    GameVariable.Roler.Ex.EndTaskStr = ""; ;
                }
                // The null check guards against splitStrs returning null; empty records are
                // already dropped.
                string[] strs = UtilTools.splitStrs(UtilJson.getStr(data, "foreverTaskStr"), '|', StringSplitOptions.RemoveEmptyEntries);
                if (strs != null)
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        roleTaskSingleHandle(strs[i]);
                    }
                }
            }

        }

        /// <summary>
        /// Parses one "mission#conditionId#conditionType#value#demand" record into a RoleTask. For
        /// example, "1001#2#3#0#10" gives MissionID 1001 and ConditionsDemand 10.
        /// </summary>
        public static void roleTaskSingleHandle(string taskData)
        {
            // RemoveEmptyEntries means an empty field shifts the later fields left. Fewer than
            // five values throws IndexOutOfRangeException at the first missing index.
            int[] array = UtilTools.splitInts(taskData, '#', StringSplitOptions.RemoveEmptyEntries);

            RoleTask _roleTask = new RoleTask();
            _roleTask.MissionID = array[0];
            _roleTask.ConditionsID = array[1];
            _roleTask.ConditionsType = array[2];
            _roleTask.ConditionsValue = array[3];
            _roleTask.ConditionsDemand = array[4];
            // taskAdd is keyed by MissionID, so a second record for the same mission goes to the
            // same key.
            GameVariable.Roler.Ex.taskAdd(_roleTask.MissionID, _roleTask);
        }

        /// <summary>
        /// 获取符文列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<runList> getRuneRoleList(JsonData data)
        {
            // A non-array input yields an empty list rather than null; the same holds for
            // getCupCustomList and getCupCustList.
            List<runList> lists = new List<runList>();
            if (data.IsArray)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    runList _runList = new runList(data[i]);
                    lists.Add(_runList);
                }

            }
            return lists;
        }
        public static List<cupCustomBase> getCupCustom(JsonData data)
        {
            List<cupCustomBase> lists = new List<cupCustomBase>();
            // Unlike getCupCustomList, there is no IsArray guard here; the loop relies only on
            // Count and integer indexing.
            for (int i = 0; i < data.Count; i++)
            {
                cupCustomBase _cupCustomBase = new cupCustomBase(data[i]);
                lists.Add(_cupCustomBase);
            }
            return lists;
        }
        public static List<cupCustomBase> getCupCustomList(JsonData data)
        {
            List<cupCustomBase> lists = new List<cupCustomBase>();
            if (data.IsArray)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    cupCustomBase _cupCustomBase = new cupCustomBase(data[i]);
                    lists.Add(_cupCustomBase);
                }
            }
            return lists;
        }

        public static List<cupCustom> getCupCustList(JsonData data)
        {
            List<cupCustom> lists = new List<cupCustom>();
            if (data.IsArray)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    cupCustom _cupCustom = new cupCustom(data[i]);
                    lists.Add(_cupCustom);
                }
            }
            return lists;
        }

        /// <summary>
        /// Builds one skill entry per array element, with its target taken from the nested
        /// targetObj. A non-array input yields an empty list.
        /// </summary>
        public static List<Data_fightObjSkill> getFightObjSkill(JsonData data)
        {
            List<Data_fightObjSkill> lists = new List<Data_fightObjSkill>();
            if (data.IsArray)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    JsonData jsonData = data[i];
                    Data_fightObjSkill _data_fightObjSkill = new Data_fightObjSkill();
                    _data_fightObjSkill.Id = UtilJson.getInt(jsonData, "id");
                    _data_fightObjSkill.InfoID = UtilJson.getInt(jsonData, "infoId");
                    _data_fightObjSkill.MoveSpeed = UtilJson.getInt(jsonData, "moveSpeed");
                    _data_fightObjSkill.Own = UtilJson.getStr(jsonData, "own");
                    _data_fightObjSkill.Channel = UtilJson.getInt(jsonData, "channel");
                    _data_fightObjSkill.DropHPTime = UtilJson.getInt(jsonData, "dropHPTime");
                    _data_fightObjSkill.FightObjectTypeInt = UtilJson.getInt(jsonData, "fightObjectTypeInt");
                    _data_fightObjSkill.MoveSpeed = UtilJson.getInt(jsonData, "moveSpeed");
                    _data_fightObjSkill.SkillInfoId = UtilJson.getInt(jsonData, "skillInfoId");
                    _data_fightObjSkill.TargetId = UtilJson.getInt(jsonData, "targetId");
                    _data_fightObjSkill.TargetType = UtilJson.getInt(jsonData, "targetTypeInt");
                    // point must be an object with integer x and y fields.
                    JsonData jd1 = UtilJson.getData(jsonData, "point");
                    int px = UtilJson.getInt(jd1, "x");
                    int py = UtilJson.getInt(jd1, "y");
                    // The 2D server point is placed on the ground plane: x goes to X, y goes to Z,
                    // and height is 0. For example, x 5 and y 8 give (5, 0, 8).
                    _data_fightObjSkill.Point = new Vector3(px, 0, py);
                    JsonData targetObj = UtilJson.getData(jsonData, "targetObj");
                    _data_fightObjSkill.Target = getFightObjSkillTarget(targetObj);
                    lists.Add(_data_fightObjSkill);
                }
            }
            return lists;
        }

        /// <summary>
        /// Reads only id, skillTypeInt and point, using the same x to X and y to Z mapping as
        /// getFightObjSkill.
        /// </summary>
        public static Data_fightObjSkillTarget getFightObjSkillTarget(JsonData data)
        {
            Data_fightObjSkillTarget _data_fightObjSkill = new Data_fightObjSkillTarget();
            _data_fightObjSkill.Id = UtilJson.getInt(data, "id");
            _data_fightObjSkill.SkillTypeInt = UtilJson.getInt(data, "skillTypeInt");
            JsonData jd1 = UtilJson.getData(data, "point");
            int px = UtilJson.getInt(jd1, "x");
            int py = UtilJson.getInt(jd1, "y");
            _data_fightObjSkill.Point = new Vector3(px, 0, py);

            return _data_fightObjSkill;
        }



        /// <summary>
        /// 战斗数据
        /// </summary>
        /// <param name="matchResult"></param>
        public static void getFightData(JsonData matchResult)
        {
            // Updates the shared FightData in place rather than replacing it. Each scalar is
            // written only when its node exists, so fields missing from this message keep their
            // earlier values.
            FightData _fightData = GameVariable.fightData;

            // fightType and fightTypeInt are separate nodes stored in separate properties.
            if (UtilJson.hasNode(matchResult, "fightType"))
            {
                _fightData.FightType = UtilJson.getInt(matchResult, "fightType");
            }
            if (UtilJson.hasNode(matchResult, "id"))
            {
                _fightData.FightID = UtilJson.getInt(matchResult, "id");
            }
            if (UtilJson.hasNode(matchResult, "fightMacthTypeInt"))
            {
                _fightData.FightMacthTypeInt = UtilJson.getInt(matchResult, "fightMacthTypeInt");
            }
            if (UtilJson.hasNode(matchResult, "fightResultInt"))
            {
                _fightData.FightResultInt = UtilJson.getInt(matchResult, "fightResultInt");
            }
            if (UtilJson.hasNode(matchResult, "fightStatusInt"))
            {
                _fightData.FightStatusInt = UtilJson.getInt(matchResult, "fightStatusInt");
            }
            if (UtilJson.hasNode(matchResult, "fightTypeInt"))
            {
                _fightData.FightTypeInt = UtilJson.getInt(matchResult, "fightTypeInt");
            }
            if (UtilJson.hasNode(matchResult, "multiplyRecoveyPower"))
            {
                _fightData.MultiplyRecoveyPower = UtilJson.getInt(matchResult, "multiplyRecoveyPower");
            }

            UtilJson.hasNode(matchResult, "fightBufferList");

            UtilJson.hasNode(matchResult, "fightObjectList");

            // The reconnect server address and its status come from a nested object, and each of
            // its fields is also optional.
            if (UtilJson.hasNode(matchResult, "fightServerGame"))//重连服务器位置
            {
                JsonData fightServerGame = UtilJson.getData(matchResult, "fightServerGame");
                if (UtilJson.hasNode(fightServerGame, "ip"))
                {
                    _fightData.Ip = UtilJson.getStr(fightServerGame, "ip");
                }
                if (UtilJson.hasNode(fightServerGame, "port"))
                {
                    _fightData.Port = UtilJson.getInt(fightServerGame, "port");
                }
                if (UtilJson.hasNode(fightServerGame, "statusInt"))
                {
                    _fightData.StatusInt = UtilJson.getInt(fightServerGame, "statusInt");
                }

            }
            if (UtilJson.hasNode(matchResult, "sceneId"))
            {
                _fightData.SceneId = UtilJson.getInt(matchResult, "sceneId");
            }

            // Each side's list is cleared and refilled from the message. If the player's role id
            // appears on a side, UtilFight.roleOwn is set to that side's letter.
            if (UtilJson.hasNode(matchResult, "a"))
            {
                JsonData a_datas = UtilJson.getData(matchResult, "a");
                if (_fightData.Resuta != null)
                {
                    // The null check only guards Clear; Add below still expects the list to exist.
                    _fightData.Resuta.Clear();
                }
                Log.log("a的长度==" + a_datas.Count);
                for (int j = 0; j < a_datas.Count; j++)
                {
                    FightRoleInfoResut _roleInfoResut = new FightRoleInfoResut(a_datas[j]);
                    _fightData.Resuta.Add(_roleInfoResut);
                    // If the role appears in neither list, roleOwn keeps whatever value it already
                    // had.
                    if (_roleInfoResut.Id == GameVariable.Roler.Data.RoleId)
                    {
                        UtilFight.roleOwn = "A";
                    }
                }
            }

            // Side b is processed after side a, so if the same role id appears in both, roleOwn
            // ends up as "B".
            if (UtilJson.hasNode(matchResult, "b"))
            {
                JsonData b_datas = UtilJson.getData(matchResult, "b");
                if (_fightData.Resutb != null)
                {
                    _fightData.Resutb.Clear();
                }
                for (int j = 0; j < b_datas.Count; j++)
                {
                    FightRoleInfoResut _roleInfoResut = new FightRoleInfoResut(b_datas[j]);

                    _fightData.Resutb.Add(_roleInfoResut);

                    if (_roleInfoResut.Id == GameVariable.Roler.Data.RoleId)
                    {
                        UtilFight.roleOwn = "B";
                    }
                }
            }
        }
        /// <summary>
        /// 获取邮箱数据
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public static Data_userVerify getData_userVerify(JsonReceiveData receiveData)
        {
            // Returns null when the response failed. On success without a userVerify node, it
            // returns an object with an empty address and status 0, and MailVerifyCodeTimeLose
            // left at its default.
            Data_userVerify _data = null;
            if (receiveData.isSuccess())
            {
                _data = new Data_userVerify();
                if (UtilJson.hasNode(receiveData.Data, "userVerify"))
                {
                    JsonData userData = UtilJson.getData(receiveData.Data, "userVerify");
                    _data.MailAddress = UtilJson.getStr(userData, "mailAddress");

                    _data.MailStatus = UtilJson.getInt(userData, "mailStatus");
                    _data.MailVerifyCodeTimeLose = UtilJson.getLong(userData, "mailVerifyCodeTimeLose");
                }
                else
                {
                    // These defaults let callers read the fields without a null check whenever the
                    // call itself succeeded.
                    _data.MailAddress = "";
                    _data.MailStatus = 0;
                }

            }
            return _data;
        }

        public static List<WWServers> get_loginServers_data(JsonReceiveData receiveData)
        {
            List<WWServers> _data = null;

            // Presence of userVerify decides whether a list is returned at all; the server entries
            // themselves are read from loginServers.
            if (UtilJson.hasNode(receiveData.Data, "userVerify"))
            {
                _data = new List<WWServers>();

                // When loginServers is not an array, the result is an empty list rather than null.
                JsonData loginServers_data = UtilJson.getData(receiveData.Data, "loginServers");
                if (loginServers_data.IsArray)
                {
                    for (int i = 0; i < loginServers_data.Count; i++)
                    {
                        JsonData tempdata = loginServers_data[i];
                        WWServers _Server = new WWServers();
                        _Server.Datetime = UtilJson.getStr(tempdata, "datetime");
                        _Server.ServerId = UtilJson.getInt(tempdata, "serverId");
                        _data.Add(_Server);
                    }
                }
            }
            return _data;
        }

        public static List<WWServers> get_serversareaName_data(JsonReceiveData receiveData)
        {
            List<WWServers> _data = null;

            // Returns null without a ServerGame node. Otherwise the single ServerGame object
            // becomes a one-element list.
            if (UtilJson.hasNode(receiveData.Data, "ServerGame"))
            {
                _data = new List<WWServers>();
                JsonData datas = UtilJson.getData(receiveData.Data, "ServerGame");

                // statusInt is stored as Status and sendUrl as Url.
                WWServers _Server = new WWServers();
                _Server.Id = UtilJson.getInt(datas, "id");
                _Server.Name = UtilJson.getStr(datas, "name");
                _Server.Status = UtilJson.getInt(datas, "statusInt");
                _Server.Url = UtilJson.getStr(datas, "sendUrl");
                _data.Add(_Server);

                _data.Sort(Util_sever_tools.Sort_Name_digital_large_to_Small);
            }
            return _data;
        }



        public static void playerInfoHandle(JsonData data)
        {
            if (data != null)
            {
                // Writes into the shared player object, so callers reading
                // GameVariable.getPlayer() see the new ids at once.
                WWPlayer player = GameVariable.getPlayer();
                player.UserID = UtilJson.getInt(data, "userId");
                player.PlatformType = UtilJson.getInt(data, "platformType");
                player.PlatformID = UtilJson.getStr(data, "platformUserId");
            }

        }

        public static Roler roleInfoHandle(JsonData data, bool isNew)
        {
            // Returns null for null data. Otherwise it returns either a brand-new role or the
            // shared GameVariable.Roler updated in place.
            Roler _role = null;
            if (data != null)
            {
                RolerBase _data = new RolerBase(data);
                // A new role gets a fresh RolerEx, and it is not stored in GameVariable here, so
                // the caller must keep it.
                if (isNew)
                {
                    _role = new Roler();
                    _role.Ex = new Roler.RolerEx();
                }
                else
                {
                    // Reusing the current role replaces only Data and the fields below, so
                    // everything held in Ex, such as tasks, mail and partners, survives.
                    _role = GameVariable.Roler;
                }
                _role.Data = _data;

                _role.Platform_type = UtilJson.getInt(data, "platform_type");
                _role.Platform_user_id = UtilJson.getStr(data, "platform_user_id");
                _role.Create_time = UtilJson.getLong(data, "create_time");
                _role.Is_robot = UtilJson.getInt(data, "is_robot");
                _role.Modify_time = UtilJson.getLong(data, "modify_time");
                // fromLocation is optional; when absent, a reused role keeps its previous value.
                if (UtilJson.hasNode(data, "fromLocation"))
                {
                    _role.FromLocation = UtilJson.getInt(data, "fromLocation");
                }

            }
            return _role;
        }

        /// <summary>
        /// 战斗解析
        /// </summary>
        /// <param name="data"></param>
        public static void roleResultHandle(JsonData data)
        {
            // The whole result object is replaced on each message; null data keeps the previous
            // one.
            if (data != null)
            {
                GameVariable.RoleResult = new RoleResult(data);
            }
        }



        /// <summary>
        /// 角色道具信息
        /// </summary>
        /// <param name="UserGoods"></param>
        /// <param name="time"></param>
        public static void goodsHandle(JsonData UserGoods, long time)
        {
            // The goods list is applied before the checksum is recorded, so the stored md5 and
            // time describe the data already applied. Each part is optional.
            if (UserGoods != null)
            {
                if (UtilJson.hasNode(UserGoods, "goodsStr"))
                {
                    handleItemList(UtilJson.getData(UserGoods, "goodsStr"));
                }

                // The server time passed in is saved with the md5 for the UserGoods category.
                if (UtilJson.hasNode(UserGoods, "userGoodsMd5"))
                {
                    string userGoodsMd5 = UtilJson.getStr(UserGoods, "userGoodsMd5");
                    GameVariable.Roler.setdataMd5(md5Type.UserGoods, userGoodsMd5, time);
                }
            }
        }

        /// <summary>
        /// 处理物品列表
        /// </summary>
        /// <param name="goodsdata"></param>
        public static void handleItemList(JsonData goodsdata)
        {
            // Applies an item delta array: a count of exactly 0 deletes the item by ConID, and any
            // other count, negative included, is added or updated. Non-array input is ignored.
            if (goodsdata != null)
            {
                if (goodsdata.IsArray)
                {
                    for (int i = 0; i < goodsdata.Count; i++)
                    {
                        Item newItem = handleItem(goodsdata[i], false);
                        // handleItem reuses an existing Item when one exists, so the object passed
                        // to addItem may already be in the store.
                        if (newItem.Num == 0)
                        {
                            ItemAuxiliary.delItem(newItem.ConID);
                        }
                        else
                        {
                            ItemAuxiliary.addItem(newItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处理物品，根据数据类型，生成相应物品并初始化数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="create"></param>
        public static Item handleItem(JsonData data, bool create)
        {
            // goods_id is the lookup key for an existing item when create is false.
            int itemID = UtilJson.getInt(data, "goods_id");
            Item item = null;
            // With create true, an existing item with this id is ignored and a fresh object is
            // built.
            if (!create)
            {
                item = ItemAuxiliary.getItem(itemID);
            }
            if (item == null)
            {
                item = new Item();
            }
            // initItem may return a different object, a pet or equipment subclass, so the returned
            // value must be used.
            item = initItem(item, data);
            return item;
        }

        /// <summary>
        /// 根据数据，生成相应物品并初始化数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="data"></param>
        public static Item initItem(Item item, JsonData data)
        {
            // The base item is initialised first, because isPet and isEquip decide the subtype
            // from that data.
            item.init(data);
            // For pets and equipment, the returned object is the subtype instance, which is reused
            // when the base item already has one and otherwise created. Plain items come back as
            // the same object.
            if (item.isPet())
            {
                ItemPet itemPet = item.getItemPet();
                if (itemPet == null)
                {
                    itemPet = new ItemPet();
                }
                itemPet.initData(data);
                // After this, the caller holds the pet object; the base Item initialised above is
                // not what gets returned.
                item = itemPet;
            }
            else if (item.isEquip())
            {
                ItemEquip itemEquip = item.getItemEquip();
                if (itemEquip == null)
                {
                    itemEquip = new ItemEquip();
                }
                itemEquip.initData(data);
                item = itemEquip;
            }
            return item;
        }

        /// <summary>
        /// 处理物品
        /// </summary>
        /// <param name="data"></param>
        public static void roleItemHandle(JsonData data)
        {
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    roleItemSingleHandle(data[i]);
                }
            }
        }

        /// <summary>
        /// //物品优化
        /// </summary>
        /// <param name="itemData"></param>
        public static void roleItemSingleHandle(JsonData itemData)
        {
            if (itemData != null)
            {
                int infoid = UtilJson.getInt(itemData, "infoId");
                int itemid = UtilJson.getInt(itemData, "itemId");
                int num = UtilJson.getInt(itemData, "num");

            }
        }

        /// <summary>
        /// 处理符文
        /// </summary>
        /// <param name="data"></param>
        public static void roleRuneHandle(JsonData data)
        {
            if (data != null)
            {

                for (int i = 0; i < data.Count; i++)
                {
                    roleRuneSingleHandle(data[i]);
                }
            }
        }

        private static void roleRuneSingleHandle(JsonData runeData)
        {
            if (runeData != null)
            {
                int infoid = UtilJson.getInt(runeData, "runeInfoId");
                UtilJson.getInt(runeData, "runeId");
                int num = UtilJson.getInt(runeData, "num");
                new Rune(infoid, num);
            }
        }
        public static void roleActivityLevelHandle(JsonData runeData)
        {
            if (runeData != null)
            {
                // Stores the raw timestamp and level list for later parsing; null input leaves the
                // previous values.
                GameVariable.dateTime = UtilJson.getLong(runeData, "dateTime");
                GameVariable.levelListStr = UtilJson.getStr(runeData, "levelListStr");
            }
        }
        public static void roleActivityTimeHandle(JsonData runeData)
        {
            if (runeData != null)
            {
                // Both activity strings are kept raw; null input leaves the previous values.
                GameVariable.activityStr = UtilJson.getStr(runeData, "activityStr");
                GameVariable.endActivityStr = UtilJson.getStr(runeData, "endActivityStr");
            }
        }

        /// <summary>
        /// 处理卡片
        /// </summary>
        /// <param name="data"></param>
        public static void roleCardsHandle(JsonData data)
        {
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    roleCardSingleHandle(data[i]);
                }
            }
        }

        public static void roleCardSingleHandle(JsonData cardData)
        {
            if (cardData != null)
            {
                // The card is keyed by its info id in cardsAdd, while its own cardId is stored as
                // ConID.
                int infoid = UtilJson.getInt(cardData, "card_info_id");
                int num = UtilJson.getInt(cardData, "num");
                Card _WWCard = new Card(infoid, num);

                _WWCard.ConID = UtilJson.getInt(cardData, "cardId");
                _WWCard.Level = UtilJson.getInt(cardData, "level");
                _WWCard.StarLv = UtilJson.getInt(cardData, "starLv");
                _WWCard.Exp = UtilJson.getInt(cardData, "exp");

                // Adding a card with an info id already held goes to the same key in the role's
                // card collection.
                GameVariable.Roler.cardsAdd(infoid, _WWCard);
            }
        }

        public static void roleActivityHandle(JsonData data)
        {
            if (data != null)
            {
                // The daily activity object is created lazily on first use and then updated in
                // place.
                if (GameVariable.RoleActivityDaily == null)
                {
                    GameVariable.RoleActivityDaily = new RoleActivityDaily();
                }
                GameVariable.RoleActivityDaily.BoxFreeNum = UtilJson.getInt(data, "boxFreeNum");

                // boxTime is divided by 1000 and the current server date is subtracted, so BoxTime
                // holds the time remaining rather than an absolute time. For example, boxTime
                // 90000 with a current date of 60 gives 30.
                GameVariable.RoleActivityDaily.BoxTime = UtilJson.getLong(data, "boxTime") / 1000 - GameVariable.getServerCurrentDate();
                GameVariable.RoleActivityDaily.RoleId = UtilJson.getInt(data, "roleId");
            }
        }

        /// <summary>
        /// 宝箱计算
        /// </summary>
        /// <param name="data"></param>
        public static void roleBoxDailyHandle(JsonData data)
        {
            if (data != null)
            {
                // Only makes sure the shared daily box object exists; no field is read from the
                // data.
                if (GameVariable.RolerBoxDaily == null)
                {
                    GameVariable.RolerBoxDaily = new RolerBoxDaily();
                }
            }
        }
        /// <summary>
        /// 公会
        /// </summary>
        /// <param name="data"></param>
        public static List<GuildApply> roleGuildApplyList(JsonData data)
        {
            // Returns null for null input, an empty list for a non-array, and otherwise one
            // GuildApply per element in order.
            if (data != null)
            {
                List<GuildApply> _GuildApplys = new List<GuildApply>();
                // The null check after construction cannot filter anything, because a constructor
                // never returns null.
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        GuildApply _GuildApply = new GuildApply(data[i]);
                        if (_GuildApply != null)
                        {
                            _GuildApplys.Add(_GuildApply);
                        }
                    }
                }
                return _GuildApplys;
            }
            return null;
        }

        public static roleOtherBase roleOtherBaseHandle(JsonData data)
        {
            if (data != null)
            {
                roleOtherBase _base = new roleOtherBase(data);
                return _base;
            }
            return null;
        }

        public static void roleguideEndStrList(string str)
        {
            // Logs the incoming guide string together with the current fight.novice flag before it
            // may be replaced.
            Log.log(MonoHelper.PrintLog + "新手" + str + UtilEnum.getSystemValueBool("fight.novice"));
            // When the fight.novice system flag is false, the incoming string is replaced by a
            // fixed list of guide ids, so all of those are marked finished.
            if (!UtilEnum.getSystemValueBool("fight.novice"))
                str = "2#3#4#5#6#7#8#9#10#11#12#14#15#16#";
            string[] strs = UtilTools.splitStrs(str, '#', StringSplitOptions.RemoveEmptyEntries);
            foreach (string key in strs)
            {
                // Ids are added only once, and existing entries are never removed, so guideEndStr
                // only grows.
                if (!GameVariable.guideEndStr.Contains(key))
                    GameVariable.guideEndStr.Add(key);
            }
        }
        /// <summary>
        /// 公会聊天
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<chatContent> getChatGuildContent(JsonData data)
        {
            // Same contract as roleGuildApplyList: null input gives null, and a non-array gives an
            // empty list.
            if (data != null)
            {
                List<chatContent> _chats = new List<chatContent>();
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        chatContent _chat = new chatContent(data[i]);
                        if (_chat != null)
                        {
                            _chats.Add(_chat);
                        }
                    }
                }
                return _chats;
            }
            return null;

        }

        public static void roleFight(JsonData data)
        {
            if (data != null)
            {
                // fightId and fightServer are kept in static fields; the server string is also
                // parsed below.
                fightid = UtilJson.getInt(data, "fightId");
                chonglianStr = UtilJson.getStr(data, "fightServer");
                // fightServer must hold JSON text, because JsonMapper.ToObject throws on malformed
                // input.
                GameVariable.chonglianJson = JsonMapper.ToObject(chonglianStr);

                // This method only ever sets the reconnect flag to true; clearing it is left to
                // other code.
                if (UtilJson.hasNode(GameVariable.chonglianJson, "fightServerGame"))
                {
                    GameVariable.isChongLian = true;
                }
                Log.log(GameVariable.fightData.FightID + "fightId===" + fightid);

                // A fightId of 0 leaves the current FightID unchanged.
                if (fightid != 0)
                {
                    GameVariable.fightData.FightID = fightid;
                }

            }
        }

        /// <summary>
        /// 角色宝箱
        /// </summary>
        /// <param name="data"></param>
        public static void roleBoxHandle(JsonData data)
        {
            if (data != null)
            {
                // The box state object is created lazily and then fully rewritten from this
                // message.
                if (GameVariable.RolerBox == null)
                {
                    GameVariable.RolerBox = new RolerBox();
                }
                // Box ids and their states come from two parallel '|'-separated integer lists.
                GameVariable.RolerBox.SingleBoxs = UtilTools.splitInts(UtilJson.getStr(data, "singleBoxsStr"), '|', StringSplitOptions.RemoveEmptyEntries);
                GameVariable.RolerBox.SingleOpenLocation = UtilJson.getInt(data, "singleOpenLocation");
                GameVariable.RolerBox.SingleOpenTimeLose = UtilJson.getInt(data, "singleOpenTimeLose");
                GameVariable.RolerBox.SingleOpenMoney = UtilJson.getInt(data, "singleOpenMoney");
                GameVariable.RolerBox.SingleBoxsState = UtilTools.splitInts(UtilJson.getStr(data, "singleBoxsStateStr"), '|', StringSplitOptions.RemoveEmptyEntries);
                // Converts the remaining open time into an absolute moment by adding the current
                // server date. For example, singleOpenTimeLose 300 at server time 1000 gives 1300.
                GameVariable.RolerBox.NewOpenTime = UtilJson.getInt(data, "singleOpenTimeLose") + (int)GameVariable.getServerCurrentDate();

            }
        }

        /// <summary>
        /// 货币
        /// </summary>
        /// <param name="data"></param>
        public static void roleMoneyHandle(JsonData data)
        {
            // Only currencies present in the message are written; missing ones keep their previous
            // amounts.
            if (data != null)
            {
                if (UtilJson.hasNode(data, "diamondCount"))
                {
                    GameVariable.Roler.setCoin(coin_type.DiamondCount, UtilJson.getInt(data, "diamondCount"));
                }
                if (UtilJson.hasNode(data, "moneyDiamond"))
                {
                    GameVariable.Roler.setCoin(coin_type.MoneyDiamond, UtilJson.getInt(data, "moneyDiamond"));
                }
                if (UtilJson.hasNode(data, "moneyGold"))
                {
                    GameVariable.Roler.setCoin(coin_type.MoneyGold, UtilJson.getInt(data, "moneyGold"));
                }
                if (UtilJson.hasNode(data, "moneyRune"))
                {
                    GameVariable.Roler.setCoin(coin_type.MoneyRune, UtilJson.getInt(data, "moneyRune"));
                }
            }
        }
        /// <summary>
        /// 角色排位赛信息
        /// </summary>
        /// <param name="data"></param>
        public static void rolerCupHandle(JsonData data)
        {
            if (data != null)
            {
                // The cup object is created lazily, and every listed field is overwritten, with
                // missing nodes read through UtilJson.
                if (GameVariable.RolerCup == null)
                {
                    GameVariable.RolerCup = new RolerCup();
                }
                GameVariable.RolerCup.Cup_type = UtilJson.getInt(data, "cup_type");
                GameVariable.RolerCup.Match_count = UtilJson.getInt(data, "match_count");
                GameVariable.RolerCup.Match_win = UtilJson.getInt(data, "match_win");
                GameVariable.RolerCup.Match_lose = UtilJson.getInt(data, "match_lose");
                GameVariable.RolerCup.Reward_gold = UtilJson.getInt(data, "reward_gold");
                GameVariable.RolerCup.Reward_card = UtilJson.getInt(data, "reward_card");
                GameVariable.RolerCup.ColdTime = UtilJson.getLong(data, "coldTime");
                GameVariable.RolerCup.RoleId = UtilJson.getInt(data, "roleId");
            }
        }
        public static void rolerCupCustomHandle(JsonData data)
        {
            if (data != null)
            {
                // Only the cold time is taken from this message; other fields of cupCustomRole are
                // left as they were.
                if (GameVariable.cupCustomRole == null)
                {
                    GameVariable.cupCustomRole = new cupCustomRole();
                }
                GameVariable.cupCustomRole.ColdTime = UtilJson.getLong(data, "coldTime");
            }
        }

        public static void roleShopHandle(JsonData data)
        {
            if (data != null)
            {
                // The shop object is created lazily and its goods are rebuilt from scratch.
                if (GameVariable.RolerShop == null)
                {
                    GameVariable.RolerShop = new RolerShop();
                }
                // Clearing before parsing makes GoodsList reflect only this message, because
                // roleShopGoodsList only appends.
                GameVariable.RolerShop.GoodsList.Clear();
                GameVariable.RolerShop.ShowLastTime = UtilJson.getInt(data, "showLastTime");
                GameVariable.RolerShop.LastTime = UtilJson.getLong(data, "lastTime");
                // Converts the relative ShowLastTime into an absolute moment on the server clock.
                // For example, 300 at server time 1000 gives 1300.
                GameVariable.RolerShop.NewShowLastTime = GameVariable.RolerShop.ShowLastTime + (int)GameVariable.getServerCurrentDate();
                Log.log("GameVariable.RolerShop.ShowLastTime商城时间" + GameVariable.RolerShop.ShowLastTime / 1000);

                roleShopGoodsList(UtilJson.getStr(data, "goodsListStr"));
            }
        }
        public static void roleShopGoodsList(string str)
        {
            // Each '|' record holds at least two '#' integers; the first is also the info_shop
            // table key. Entries are appended, so calling this outside roleShopHandle adds to the
            // existing list.
            string[] strs = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
            foreach (string it in strs)
            {
                Log.log(" A " + it + MonoHelper.PrintLog);
                int[] it2 = UtilTools.splitInts(it, '#', StringSplitOptions.RemoveEmptyEntries);
                // The matching table row is passed into the shop entry with the two parsed values.
                info_shop _info_shop = GameData.getInstance.getTableByID<info_shop>(TABLE_NAME.info_shop, it2[0]);
                RolerShopSingle _RolerShopSingle = new RolerShopSingle(it2[0], it2[1], _info_shop);
                GameVariable.RolerShop.GoodsList.Add(_RolerShopSingle);
            }
        }
        //灵果领取判断
        public static Dictionary<int, int> rolerboxList = new Dictionary<int, int>();
        /// <summary>
        /// Filled by rolerboxListStr with the distinct first fields of records that belong to the
        /// current role.
        /// </summary>
        public static List<int> lingGuoBoxSign = new List<int>();//灵果次数

        public static void roleListStr(string str)
        {
            // The dictionary is cleared even for empty input, so an empty string empties it.
            rolerboxList.Clear();
            // An empty string returns early after logging; anything else is parsed as "key#value"
            // records.
            if (str == "")
            {
                Log.log(str + MonoHelper.PrintLog + "kong");
                return;
            }
            Log.log(str + MonoHelper.PrintLog);
            string[] strs = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
            foreach (string it in strs)
            {
                int[] it2 = UtilTools.splitInts(it, '#', StringSplitOptions.RemoveEmptyEntries);
                // A later record with the same key replaces the earlier one. For example,
                // "1#5|1#7" leaves {1:7}.
                if (!rolerboxList.ContainsKey(it2[0]))
                {
                    rolerboxList.Add(it2[0], it2[1]);
                }
                else
                {
                    rolerboxList.Remove(it2[0]);
                    rolerboxList.Add(it2[0], it2[1]);
                }
            }
        }
        /// <summary>
        /// 领取甘露次数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int rolerboxListStr(string str)
        {
            // Counts records whose second field equals the current role id, and collects their
            // distinct first fields in lingGuoBoxSign. For example, role 42 with
            // "3#42|4#42|3#42|5#9" returns 3 and leaves the list as [3, 4].
            lingGuoBoxSign.Clear();
            int Num = 0;//领取总次数
            if (str == "")
            {
                Log.log(str + MonoHelper.PrintLog + "kong");
            }
            else
            {

                string[] strs = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
                foreach (string it in strs)
                {
                    int[] it2 = UtilTools.splitInts(it, '#', StringSplitOptions.RemoveEmptyEntries);
                    // The role id is in the second field here, whereas roleGiveList expects it in
                    // the first.
                    if (it2[1] == GameVariable.Roler.Data.RoleId)
                    {
                        // A repeated first field still counts toward Num but is listed only once.
                        if (!lingGuoBoxSign.Contains(it2[0]))
                        {
                            lingGuoBoxSign.Add(it2[0]);
                        }
                        Num++;
                    }
                    Log.log(" A " + it2[0] + MonoHelper.PrintLog + it2[1]);
                }

            }
            return Num;
        }
        /// <summary>
        /// 赠送甘露次数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int roleGiveList(string str)
        {
            // Returns the second field of the last record whose first field equals the current
            // role id, not a sum. For example, role 42 with "42#2|7#1|42#4" returns 4; no match
            // gives 0.
            int Num = 0;//领取总次数
            if (str == "")
            {
                Log.log(str + MonoHelper.PrintLog + "kong");
            }
            else
            {
                Log.log(str + MonoHelper.PrintLog);
                string[] strs = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
                foreach (string it in strs)
                {
                    Log.log(" A " + Num + MonoHelper.PrintLog);
                    int[] it2 = UtilTools.splitInts(it, '#', StringSplitOptions.RemoveEmptyEntries);
                    if (it2[0] == GameVariable.Roler.Data.RoleId)
                    {
                        // Each match overwrites Num, so the last matching record wins.
                        Num = it2[1];
                    }
                }

            }
            return Num;
        }


        #region 玩家阵容

        public static void roleTeamHandle(JsonData data)
        {
            if (data != null)
            {
                // A missing useId resets the active team to 0 instead of keeping the old value.
                if (UtilJson.hasNode(data, "useId"))
                {
                    GameVariable.Roler.UseTeamId = UtilJson.getInt(data, "useId");
                }
                else
                {
                    GameVariable.Roler.UseTeamId = 0;
                }
                // Each of the four attack teams is a '#'-separated list of integers; empty fields
                // are dropped.
                GameVariable.Roler.AttackTeam0 = UtilTools.splitInts(UtilJson.getStr(data, "attackStr0"), '#', StringSplitOptions.RemoveEmptyEntries);
                GameVariable.Roler.AttackTeam1 = UtilTools.splitInts(UtilJson.getStr(data, "attackStr1"), '#', StringSplitOptions.RemoveEmptyEntries);
                GameVariable.Roler.AttackTeam2 = UtilTools.splitInts(UtilJson.getStr(data, "attackStr2"), '#', StringSplitOptions.RemoveEmptyEntries);
                GameVariable.Roler.AttackTeam3 = UtilTools.splitInts(UtilJson.getStr(data, "attackStr3"), '#', StringSplitOptions.RemoveEmptyEntries);
            }
        }


        #endregion


        #region 玩家属性

        public static void roleAttHandle(JsonData data)
        {
            if (data != null)
            {
                // The attribute maps built here are not stored; only used_point is kept on the
                // role.
                attributes(data);
                GameVariable.Roler.Ex.UsedPoint = UtilJson.getInt(data, "used_point");
            }
        }


        public static Dictionary<SUIT, Dictionary<ATTRIBUTE, float>> attributes(JsonData data)
        {
            // Builds a fresh map on every call with two entries: final attributes and point
            // attributes. The caller owns the result.
            Dictionary<SUIT, Dictionary<ATTRIBUTE, float>> suitsAttributes = new Dictionary<SUIT, Dictionary<ATTRIBUTE, float>>();

            Dictionary<ATTRIBUTE, float> attributes;

            attributes = attributesSUIT(UtilJson.getStr(data, "attFinal"));
            suitsAttributes.Add(SUIT.SUIT_ALL, attributes);

            attributes = attributesSUIT(UtilJson.getStr(data, "attPoint"));
            suitsAttributes.Add(SUIT.SUIT_Point, attributes);

            return suitsAttributes;
        }

        public static Dictionary<ATTRIBUTE, float> attributesSUIT(string str)
        {
            Dictionary<ATTRIBUTE, float> attributes = new Dictionary<ATTRIBUTE, float>();
            List<TypeValue> tvs = UtilTools.splitTypeValue<float>(str, '|', '#');
            foreach (TypeValue tv in tvs)
            {
                // Each "type#value" pair becomes one entry. For example, "1#10.5|2#3" gives
                // {(ATTRIBUTE)1: 10.5, (ATTRIBUTE)2: 3}. A repeated type makes Add throw
                // ArgumentException.
                attributes.Add((ATTRIBUTE)tv.Type, tv.ValueFloat);
            }
            return attributes;


        }

        #endregion


        #region 货币角色

        //用户钱数
        public static void UserCoin(JsonData tempdata)
        {
            if (tempdata != null)
            {
                // Unlike roleMoneyHandle, the amounts come from a nested monyesStr object with
                // capitalised keys, and all five are written without presence checks.
                JsonData monyesStr = UtilJson.getData(tempdata, "monyesStr");
                GameVariable.Roler.setCoin(coin_type.DiamondCount, UtilJson.getInt(monyesStr, "DiamondCount"));
                GameVariable.Roler.setCoin(coin_type.MoneyDiamond, UtilJson.getInt(monyesStr, "MoneyDiamond"));
                GameVariable.Roler.setCoin(coin_type.MoneyGold, UtilJson.getInt(monyesStr, "MoneyGold"));
                GameVariable.Roler.setCoin(coin_type.MoneyRoleExp, UtilJson.getInt(monyesStr, "MoneyRoleExp"));
                GameVariable.Roler.setCoin(coin_type.MoneySilver, UtilJson.getInt(monyesStr, "MoneySilver"));
            }
        }

        //用户装备
        public static void UserEquip(JsonData tempdata)
        {
            if (tempdata != null)
            {
                string equipListStr = UtilJson.getStr(tempdata, "listStr");
                List<TypeValue> tvs = UtilTools.splitTypeValue<float>(equipListStr, '|', '#');

            }
        }


        public static void userSkill(JsonData tempdata)
        {
            if (tempdata != null)
            {
                string skillListStr = UtilJson.getStr(tempdata, "skillListStr");
            }
        }

        //用户精灵
        /// <summary>
        /// Each partner in the array is added to the role's partners or replaces the one with its
        /// InfoID; partners missing from the array are kept.
        /// </summary>
        public static void UserPartner(JsonData tempdata)
        {
            // A null or non-array input changes nothing.
            if (tempdata != null && tempdata.IsArray)
            {
                for (int i = 0; i < tempdata.Count; i++)
                {
                    GameVariable.Roler.Ex.addPartner(RolePartner(tempdata[i]));
                }
            }
        }

        public static RolePartner RolePartner(JsonData data)
        {
            // Copies the four partner fields; missing nodes are read through UtilJson the same way
            // as elsewhere in this class.
            RolePartner rolePartner = new RolePartner();
            rolePartner.InfoID = UtilJson.getInt(data, "partnerInfoId");
            rolePartner.UsableInt = UtilJson.getInt(data, "usableInt");
            rolePartner.ForeverInt = UtilJson.getInt(data, "foreverInt");
            rolePartner.EndTime = UtilJson.getLong(data, "endTime");
            return rolePartner;
        }
        #endregion



        public static void RoleMailList(JsonData data)
        {
            if (data != null)
            {
                // Only array input is used; each element becomes a RolerMail passed to addMail.
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        RolerMail _RolerMail = new RolerMail((data[i]));
                        GameVariable.Roler.Ex.addMail(_RolerMail);
                    }
                }
            }
        }

        public static List<roleTop> RoleTopList(JsonData data)
        {
            // Returns an empty list, not null, for null or non-array input; RoleFightHurtList
            // follows the same rule.
            List<roleTop> lists = new List<roleTop>();
            if (data != null)
            {
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        roleTop _roleTop = new roleTop(data[i]);
                        lists.Add(_roleTop);
                    }
                }
            }
            return lists;
        }

        public static List<fightHurtList> RoleFightHurtList(JsonData data)
        {
            List<fightHurtList> lists = new List<fightHurtList>();
            if (data != null)
            {
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        fightHurtList _roleTop = new fightHurtList(data[i]);
                        lists.Add(_roleTop);
                    }
                }
            }
            return lists;
        }

        public static void RoleMailListIds(JsonData data)
        {
            if (data != null)
            {
                if (data.IsArray)
                {
                    // Works as a set of the mail ids the server still holds; any local mail whose
                    // id is missing is deleted. For example, local {1, 2, 3} with server [1, 3]
                    // deletes 2.
                    Dictionary<int, int> idsD = new Dictionary<int, int>();
                    for (int i = 0; i < data.Count; i++)
                    {
                        // The explicit LitJson cast requires each element to be an integer value
                        // and throws InvalidCastException otherwise.
                        int id = (int)(data[i]);
                        if (!idsD.ContainsKey(id))
                            idsD.Add(id, id);
                    }
                    // An empty server list deletes nothing, so local mail is never wiped by an
                    // empty array.
                    if (idsD.Count > 0)
                    {
                        // Ids are gathered before deleting, because removing from MailList while
                        // enumerating its Keys would throw InvalidOperationException.
                        List<int> Dels = new List<int>();
                        foreach (int id in GameVariable.Roler.Ex.MailList.Keys)
                        {
                            if (!idsD.ContainsKey(id))
                                Dels.Add(id);
                        }
                        foreach (int id in Dels)
                        {
                            GameVariable.Roler.Ex.delMail(id);
                        }
                    }
                }
            }
        }

        #region 任务
        public static void userTask(JsonData data, long time)
        {
            if (data != null)
            {
                // Both checksums are recorded with the same server time before the lists are
                // rebuilt.
                string userDailyListMd5 = UtilJson.getStr(data, "userDailyListMd5");
                GameVariable.Roler.setdataMd5(md5Type.UserTaskDaily, userDailyListMd5, time);
                string userTaskListMd5 = UtilJson.getStr(data, "userTaskListMd5");
                GameVariable.Roler.setdataMd5(md5Type.UserTask, userTaskListMd5, time);

                // Each list is cleared right before it is refilled, so it holds only what this
                // message carries.
                GameVariable.Roler.Ex.RolerTask.TaskLists.Clear();
                userTaskLists(UtilJson.getData(data, "taskLists"));

                GameVariable.Roler.Ex.RolerTask.DailyLists.Clear();
                userDailyList(UtilJson.getData(data, "dailyLists"));
                GameVariable.Roler.Ex.RolerTask.EndTaskLists.Clear();
                userEndTaskLists(UtilJson.getStr(data, "endTaskLists"));
            }
        }

        public static void userEndTaskLists(string endTaskLists)
        {
            string[] strs = UtilTools.splitStrs(endTaskLists, '|', StringSplitOptions.RemoveEmptyEntries);
            foreach (string it in strs)
            {
                int[] ints = UtilTools.splitInts(it, '#', StringSplitOptions.RemoveEmptyEntries);
                GameVariable.Roler.Ex.RolerTask.addEndTaskLists(ints[0]);
            }
            // Runs after all finished ids are added, so it sees the complete end list.
            GameVariable.Roler.Ex.RolerTask.clearTaskLists();

        }


        public static void userDailyList(JsonData data)
        {
            // Null or non-array input adds nothing, and the list stays cleared if userTask emptied
            // it.
            if (data != null)
            {
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        JsonData jsonData1 = data[i];
                        GameVariable.Roler.Ex.RolerTask.addDailyLists(RolerTaskDailySingle(jsonData1));
                    }

                }
            }
        }

        public static RolerTaskDailySingle RolerTaskDailySingle(JsonData data)
        {
            // All four values are read with UtilJson.getInt straight into a new entry.
            int DailyTaskInfoId = UtilJson.getInt(data, "dailyTaskInfoId");
            int Num = UtilJson.getInt(data, "num");
            int TaskNum = UtilJson.getInt(data, "taskNum");
            int TaskInfoId = UtilJson.getInt(data, "taskInfoId");
            return new RolerTaskDailySingle() { DailyTaskInfoId = DailyTaskInfoId, Num = Num, TaskNum = TaskNum, TaskInfoId = TaskInfoId };
        }
        public static void userTaskLists(JsonData data)
        {
            if (data != null)
            {
                if (data.IsArray)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        JsonData jsonData1 = data[i];
                        GameVariable.Roler.Ex.RolerTask.addTaskLists(userTaskSingle(jsonData1));
                    }

                }
            }
        }

        public static RolerTaskSingle userTaskSingle(JsonData data)
        {
            // completeStr holds '|'-separated "type#value" integer pairs describing progress.
            int TaskInfoId = UtilJson.getInt(data, "taskInfoId");
            string completeStr = UtilJson.getStr(data, "completeStr");
            return new RolerTaskSingle() { TaskInfoId = TaskInfoId, Complete = UtilTools.splitTypeValue<int>(completeStr, '|', '#') };
        }
        #endregion

        #region 队伍信息
        public static void userStatus(JsonData data, long time)
        {
            if (data != null)
            {
                UtilJson.getInt(data, "teamId");
            }
        }

        public static void TeamRole(JsonData data)
        {
            if (data != null)
            {
                if (UtilJson.hasNode(data, "id"))
                {
                    Roler _role = new Roler();

                    GameVariable.TeamData.addListInfo(_role);
                }


            }
        }

        #endregion
        /// <summary>
        /// 接收技能栏位置数据
        /// </summary>
        /// <param name="str"></param>
        public static void ComMagicplace(string str)
        {//接收技能位置信息
            // Records are "skillId#place" pairs, upserted by SkillId. Skills not in the string
            // keep their old placement, and a non-numeric field makes int.Parse throw
            // FormatException.
            Log.error(str);
            string[] arr = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
            foreach (string i in arr)
            {
                string[] _arr = UtilTools.splitStrs(i, '#', StringSplitOptions.RemoveEmptyEntries);
                // Both fields are parsed before the dictionary is touched, so a bad record throws
                // without changing its entry.
                SkillConData scd = new SkillConData(int.Parse(_arr[0]), int.Parse(_arr[1]));
                if (!CQGameVariable.magicplaceDic.ContainsKey(scd.SkillId))
                {
                    CQGameVariable.magicplaceDic.Add(scd.SkillId, scd);
                }
                else
                {
                    CQGameVariable.magicplaceDic[scd.SkillId] = scd;
                }
            }
        }
        /// <summary>
        /// 接收快捷面板技能信息
        /// </summary>
        /// <param name="str"></param>
        public static void ComMagicCon(string str)
        {//接收技能信息
            // The raw string is kept in tempSkillCon. Slots are numbered from 1 in string order;
            // for example, "11|0|25" gives {1:11, 2:0, 3:25}.
            CQGameVariable.tempSkillCon = str;
            Log.error(str);
            string[] arr = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
            // Empty records are dropped before numbering, so they shift later skills into lower
            // slots. Slots beyond the string's length keep their previous values.
            int j = 1;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!CQGameVariable.magicConDic.ContainsKey(j))
                {
                    CQGameVariable.magicConDic.Add(j, int.Parse(arr[i]));
                }
                else
                {
                    CQGameVariable.magicConDic[j] = int.Parse(arr[i]);
                }
                j++;
            }


        }
        /// <summary>
        /// 快捷添加的道具
        /// </summary>
        public static void ComMediAllCon()
        {
            // Takes the whole stditems table into the allData snapshot, then registers a quick-use
            // entry for each row with StdMode 20 or 60. Existing entries are kept, and nothing is
            // ever removed.
            allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_stditems);
            foreach (cq_info_stditems iis in allData.Values)
            {
                // Only these two StdMode values qualify for the quick-use dictionary.
                if (iis.StdMode == 20 || iis.StdMode == 60)
                {
                    if (!CQGameVariable.mediAllDic.ContainsKey(iis.Id))
                    {
                        CQGameVariable.mediAllDic.Add(iis.Id, new kuaijieYao(iis.Id));
                    }
                }
            }
        }
        /// <summary>
        /// Snapshot of the stditems table, replaced on every ComMediAllCon call.
        /// </summary>
        private static Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
        /// <summary>
        /// 自动使用药
        /// </summary>
        /// <param name="str"></param>
        public static void ComMediCon(string str)
        {
            // An empty string is treated as "0|0|0", so keys 0, 1 and 2 are all set to 0.
            if (str == "")
            {
                str = "0|0|0";
            }
            string[] arr = UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
            // Keys start at 0 here, unlike ComMagicCon, which starts at 1. Values are upserted by
            // position, and a non-numeric field throws FormatException.
            int j = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!CQGameVariable.mediConDic.ContainsKey(j))
                {
                    CQGameVariable.mediConDic.Add(j, int.Parse(arr[i]));
                }
                else
                {
                    CQGameVariable.mediConDic[j] = int.Parse(arr[i]);
                }
                j++;
            }
        }

        public static void getPkValue(int roleId, int pkvalue)
        {
            Log.error("roleId：" + roleId + " pkvalue:" + pkvalue);
            // The player's own role id updates its own controller. Any other id updates a known
            // player in playerDic, and unknown ids are ignored.
            if (CQGameVariable.getJudgeRoleId(roleId))
            {
                CQGameVariable._cqplayerCon.changeNameColor(pkvalue);
            }
            else
            {
                // Players not yet in playerDic are skipped.
                if (CQGameVariable.playerDic.ContainsKey(roleId))
                {
                    CQGameVariable.playerDic[roleId].changeNameColor(pkvalue);
                }
            }

        }
    }
}
