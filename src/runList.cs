/*
 * One rune entry built from a JSON object. The constructor reads runeId, runeInfoId and num with
 * UtilJson.getInt into the matching properties, which can still be set freely afterwards.
 */
using UnityEngine;
using LitJson;
using WW;

public class runList : WWObject
{
    int runeId;          //	物品唯一ID
    int runeInfoId;      //	物品表中的物品ID
    int num;             //	符文数量


    public int RuneId{
        get { return runeId; }
        set { runeId = value; }
    }
    public int RuneInfoId
    {
        get { return runeInfoId; }
        set { runeInfoId = value; }
    }
    public int Num
    {
        get { return num; }
        set { num = value; }
    }


    public runList(JsonData jsonData) {
        RuneId = UtilJson.getInt(jsonData, "runeId");
        RuneInfoId = UtilJson.getInt(jsonData, "runeInfoId");
        Num = UtilJson.getInt(jsonData, "num");
    }
}
