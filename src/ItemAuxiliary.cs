/*
 * Wraps the role's item dictionary reached through GameVariable.Items, keyed by each item's ConID,
 * with add, get, remove and filter helpers, and reads item definitions from the info_goods_common
 * table.
 */
using UnityEngine;
using QUAVIRA;
using System.Collections.Generic;
using System.Linq;

public class ItemAuxiliary
{

    /// <summary>
    /// 添加或者修改物品
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static bool addItem(Item item) {
        // Adds a new ConID or replaces the stored item for an existing one; the result is true in
        // both cases.
        if (!GameVariable.Items.ContainsKey(item.ConID))
        {
            GameVariable.Items.Add(item.ConID, item);
        }
        else {
            GameVariable.Items[item.ConID] = item;   
        }
        return true;
    }
    /// <summary>
    /// /根据id拿数据
    /// </summary>
    /// <param name="conID"></param>
    /// <returns></returns>
    public static Item getItem(int conID) {
        Item item = null;
        // TryGetValue leaves item null when conID is absent, so null means the item is not held.
        GameVariable.Items.TryGetValue(conID, out item);
        return item;
    }
    /// <summary>
    /// 删除某个物品
    /// </summary>
    /// <param name="conID"></param>
    /// <returns></returns>
    public static bool delItem(int conID) {
        // Returns true even when conID was not present, since Remove's result is ignored.
        GameVariable.Items.Remove(conID);
        return true;
    }
    /// <summary>
    /// 获取某类物品
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static List<Item> getType(PROP_TYPE type)
    {
        // Builds a new list on each call, so later changes to Items do not alter it.
        return GameVariable.Items.Values.Where(cust => cust.Data.Type == type).ToList();
    }
    /// <summary>
    /// 获取背包种类
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static List<Item> get_belongBag(belongBagType BgaType)
    {
        return GameVariable.Items.Values.Where(cust => cust.Data.BelongBag == BgaType).ToList();
    }

    //PropProto 原始策划数据
    public static PropProto getProto(int id)
    {
        Dictionary<int, IReadSql> list = GameData.getInstance.getTableAllData(TABLE_NAME.info_goods_common);
        if (list.ContainsKey(id))
        {
            return list[id] as PropProto;
        }
        else
        {
            Log.warn("获取物品原始数据失败 id == " + id);
            return null;
        }
    }


}
