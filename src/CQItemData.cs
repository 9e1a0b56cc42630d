/*
 * Holds one item instance read from a JSON record: its ids, its owner, and a position and rotation
 * kept as raw strings. The constructor copies the fields once. Pos and Ros parse the strings on
 * every read. Model, ItemName and ItemNameColor look up the item table by ItemInfoId on every
 * read, so they follow table data rather than stored fields. Self holds a scene object that the
 * caller sets.
 */
using System;
using UnityEngine;
using QUAVIRA;
using LitJson;

public class CQItemData
{
    /// <summary>
    /// 物品表的关键id
    /// </summary>
    private int itemInfoId;


    /// <summary>
    /// 对象位置
    /// </summary>
    private string pos;

    /// <summary>
    /// 对象朝向
    /// </summary>
    private string ros;

    /// <summary>
    /// 格子id
    /// </summary>
    private int gridId;
    /// <summary>
    /// 物品拥有者ID
    /// </summary>
    private int belongRoleId;

    private int deadObjId;

    private GameObject self;

    private string model;

    private string itemName;
    private Color itemNameColor;

    public CQItemData(JsonData data)
    {
        itemInfoId = UtilJson.getInt(data, "infoId");

        gridId = UtilJson.getInt(data, "id");
        deadObjId = UtilJson.getInt(data, "deadObjId");
        belongRoleId = UtilJson.getInt(data, "belongRoleId");

        // Position and rotation come from the nested point object as '|'-separated strings, which
        // Pos and Ros split later with empty entries dropped.
        JsonData point = UtilJson.getData(data, "point");
        pos = UtilJson.getStr(point, "xYZ");
        ros = UtilJson.getStr(point, "rXYZ");
    }

    /// <summary>
    /// 物品表的关键id
    /// </summary>
    public int ItemInfoId { get => itemInfoId; set => itemInfoId = value; }

    /// <summary>
    /// 转成三维位置
    /// </summary>
    public Vector3 Pos => UtilTools.splitVector3(pos, '|', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// 格子id
    /// </summary>
    public int GridId { get => gridId; set => gridId = value; }

    /// <summary>
    /// 物品拥有者ID
    /// </summary>
    public int BelongRoleId { get => belongRoleId; set => belongRoleId = value; }

    public int DeadObjId { get => deadObjId; set => deadObjId = value; }

    /// <summary>
    /// 转成四维角度
    /// </summary>
    public Vector4 Ros => UtilTools.splitVector4(ros, '|', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// 物品对象
    /// </summary>
    public GameObject Self { get => self; set => self = value; }

    /// <summary>
    /// Reads the ground icon name from the item table row for ItemInfoId.
    /// </summary>
    public string Model => GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, ItemInfoId).GroundIcon;

    public string ItemName => GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, ItemInfoId).Name;

    public Color ItemNameColor
    {
        // Quality 1 to 6 maps to white, green, blue, purple, yellow and orange, and each match
        // stores that colour in itemNameColor. Any other quality returns the last stored colour,
        // which is the default Color value if no earlier read matched. For example, quality 3
        // returns blue and keeps it.
        get => GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, ItemInfoId).Quality switch
        {
            1 => itemNameColor = GameColor.getColor(colorType.White),
            2 => itemNameColor = GameColor.getColor(colorType.Green),
            3 => itemNameColor = GameColor.getColor(colorType.Blue),
            4 => itemNameColor = GameColor.getColor(colorType.Purple),
            5 => itemNameColor = GameColor.getColor(colorType.Yellow),
            6 => itemNameColor = GameColor.getColor(colorType.Orange),
            _ => itemNameColor,
        };
    }
}
