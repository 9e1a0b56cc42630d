/*
 * Defines three data types. signInData holds sign-in state; getSignIn fills it through setters,
 * while its JSON constructor reads different key names. stallBoothData is one item offered for
 * sale. stallMessageData builds a stall view in a fixed order: it reads "roleStall" into a
 * roleStallData, indexes the optional "items" by id, then parses StallStr into booths. Each booth
 * is linked to its item through getCqEquips, so the items must be indexed before the booths are
 * parsed.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace WW
{
    public class signInData
    {
        // 签到数据
        private string type;

        private int amountDay;//已签天数

        private bool currentSignIn;//是否签到

        public string Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public int AmountDay
        {
            get
            {
                return amountDay;
            }

            set
            {
                amountDay = value;
            }
        }

        public bool CurrentSignIn
        {
            get
            {
                return currentSignIn;
            }

            set
            {
                currentSignIn = value;
            }
        }

        public signInData()
        {

        }

        /// <summary>
        /// Reads the keys "type", "amountDay" and "currentSignIn", unlike the "sign" and "signNum"
        /// keys that getSignIn reads through setters.
        /// </summary>
        public signInData(LitJson.JsonData data)
        {
            type = UtilJson.getStr(data, "type");
            amountDay = UtilJson.getInt(data, "amountDay");
            currentSignIn = UtilJson.getBool(data, "currentSignIn");
        }
    }

    /// <summary>
    /// One stall listing. StallPackData is the matching item from stallMessageData.itemsData, or
    /// null when no item with that id was supplied.
    /// </summary>
    public class stallBoothData
    {
        private int id;
        private int currencyType;
        private int currencyNum;
        private CQPackData stallPackData;

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public int CurrencyType
        {
            get
            {
                return currencyType;
            }

            set
            {
                currencyType = value;
            }
        }

        public int CurrencyNum
        {
            get
            {
                return currencyNum;
            }

            set
            {
                currencyNum = value;
            }
        }

        public CQPackData StallPackData
        {
            get
            {
                return stallPackData;
            }

            set
            {
                stallPackData = value;
            }
        }
    }

    public class stallMessageData
    {
        /// <summary>
        /// Built from the "roleStall" node; its StallStr drives the booth list.
        /// </summary>
        public roleStallData itStallData;
        /// <summary>
        /// Keyed by each item's CQPackData.Id, so items with the same id collapse to the last one
        /// added.
        /// </summary>
        public Dictionary<int, CQPackData> itemsData = new Dictionary<int, CQPackData>();
        /// <summary>
        /// Keyed by item id, so two booth entries for the same item keep only the later one.
        /// </summary>
        public Dictionary<int, stallBoothData> stallMessageDataList = new Dictionary<int, stallBoothData>();



        public stallMessageData()
        {
        }

        public stallMessageData(LitJson.JsonData data)
        {
            JsonData itstallMessageDataListData;
            itstallMessageDataListData = UtilJson.getData(data, "roleStall");
            itStallData = new roleStallData(itstallMessageDataListData);
            itemsData.Clear();
            string[] strStallMessageDataList;
            // "items" is optional. Without it, itemsData stays empty and every booth's
            // StallPackData is null.
            if (UtilJson.hasNode(data, "items"))
            {
                JsonData itstallMessage;
                itstallMessage = UtilJson.getData(data, "items");
                for (int i = 0; i < itstallMessage.Count; i++)
                {
                    CQPackData bagCq = new CQPackData(itstallMessage[i]);
                    addItemsData(bagCq.Id, bagCq);
                }
            }
            stallMessageDataList.Clear();
            {
                Log.log(itStallData.StallStr);
                strStallMessageDataList = UtilTools.splitStrs(itStallData.StallStr, '|', StringSplitOptions.RemoveEmptyEntries);
            }

            for (int i = 0; i < strStallMessageDataList.Length; i++)
            {
                Log.log(strStallMessageDataList[i]);
                int[] boothValues;
                // Each entry must yield at least three ints or the indexing below throws. For
                // example, "101#1#500" gives item id 101, currency type 1 and price 500.
                boothValues = UtilTools.splitInts(strStallMessageDataList[i], '#', StringSplitOptions.RemoveEmptyEntries);
                stallBoothData booth = new stallBoothData();
                booth.Id = boothValues[0];//物品ID
                booth.CurrencyType = boothValues[1];//货币类型
                booth.CurrencyNum = boothValues[2];//交易价格
                // Works only because items were indexed above; an id with no matching item gives
                // null.
                booth.StallPackData = getCqEquips(booth.Id);
                addStallMessageDataList(booth.Id,booth);
            }



        }

        /// <summary>
        /// Inserts the booth, or replaces the existing one for that id, so it never throws on a
        /// duplicate key.
        /// </summary>
        public void addStallMessageDataList(int id, stallBoothData it)
        {
            if (stallMessageDataList.ContainsKey(id))
            {
                stallMessageDataList[id] = it;
            }
            else
            {
                stallMessageDataList.Add(id, it);
            }
        }

        /// <summary>
        /// Same insert-or-replace rule as addStallMessageDataList, applied to items.
        /// </summary>
        public void addItemsData(int id, CQPackData it)
        {
            if (itemsData.ContainsKey(id))
            {
                itemsData[id] = it;
            }
            else
            {
                itemsData.Add(id, it);
            }
        }

        /// <summary>
        /// Despite the parameter name, the argument is an item id. Returns null rather than
        /// throwing when the id is absent.
        /// </summary>
        public CQPackData getCqEquips(int type)
        {
            if (itemsData.ContainsKey(type))
            {
                return itemsData[type];
            }
            return null;
        }
    }
}
