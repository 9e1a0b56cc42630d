/*
 * Drives a three-row upgrade panel for one equipment item, with list index 0 tied to attribute id
 * 12, index 1 to id 20 and index 2 to id 16. init reads each attribute's current level from the
 * item's OtherAtt, picks a fixed cq_info_strengthen row, and shows the next bonus and its diamond
 * price, red when the balance is short. A button press goes through setUpNum, which finds the row
 * by level and attribute, checks the price again and sends item.itemAddLevel. The reply handler
 * posts a system chat line and calls init again with the equipment list entry at the item's place,
 * so init must have run before any button works.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Collections.Generic;
using WW;
public class ItemJiaqinaghua : MonoBehaviour
{
    /// <summary>
    /// Scratch slot for the strengthen row read in init; each attribute block overwrites it, so
    /// after init it holds the magic row.
    /// </summary>
    private cq_info_strengthen myit;
    /// <summary>
    /// Shown by init for a non-null item and hidden for null.
    /// </summary>
    public GameObject upView;
    /// <summary>
    /// jiaTypeList, goldNumList and upButtonList are indexed 0 to 2 in the order attack (12),
    /// Taoism (20), magic (16); each needs at least three entries.
    /// </summary>
    public List<Text> jiaTypeList;
    public List<Text> goldNumList;
    public List<Button> upButtonList;
    /// <summary>
    /// Item from the last non-null init; a null init hides the panel but keeps this value, and
    /// every button handler reads it.
    /// </summary>
    CQPackData mtitem;
    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        // A list shorter than three throws ArgumentOutOfRangeException here; a null entry is
        // skipped and that button gets no listener.
        if (upButtonList[0] != null)
        {
            upButtonList[0].onClick.AddListener(upButtonList_1);
        }
        if (upButtonList[1] != null)
        {
            upButtonList[1].onClick.AddListener(upButtonList_2);
        }

        if (upButtonList[2] != null)
        {
            upButtonList[2].onClick.AddListener(upButtonList_3);
        }
    }

    /// <summary>
    /// init(道具加强信息)
    /// </summary>
    public void init(CQPackData ititem)
    {
        // Null hides the panel and leaves mtitem and all labels as they were.
        if (ititem != null)
        {
            upView.SetActive(true);
            mtitem = ititem;
         
            //加强攻击描述、金币数目
            if (CQGameSet.attributeUpNum(12, ititem.OtherAtt) == 3)
            {
                // Level 3, and through the final else any level other than 5 or 7, shows +5 and
                // prices row 1; levels 5 and 7 both show +7 and price row 11.
                jiaTypeList[0].text = "攻击升级" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 1);
                // Cost is split on '#' with empty pieces dropped, and only element 1 is the price,
                // e.g. "1#200" gives {1, 200} and a price of 200; fewer than two numbers makes [1]
                // throw.
                int[] need = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                // Strictly greater, so a price equal to the balance counts as affordable and shows
                // green.
                if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need[1].ToString());
                }
                else
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need[1].ToString());
                }
            }
            else if(CQGameSet.attributeUpNum(12, ititem.OtherAtt)==5)
            {
                jiaTypeList[0].text = "攻击升级" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 11);
                int[] need1 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need1[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need1[1].ToString());
                }
                else
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need1[1].ToString());
                }
            }
            else if (CQGameSet.attributeUpNum(12, ititem.OtherAtt) == 7)
            {
                // Same label and row as level 5.
                jiaTypeList[0].text = "攻击升级" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 11);
                int[] need2 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need2[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need2[1].ToString());
                }
                else
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need2[1].ToString());
                }
            }
            else
            {
                // Fallback for every level not 3, 5 or 7, such as 0, and identical to the level 3
                // branch.
                jiaTypeList[0].text = "攻击升级" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 1);
                int[] need3 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need3[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need3[1].ToString());
                }
                else
                {
                    goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need3[1].ToString());
                }
            }

            //加强道术描述、金币数目
            if (CQGameSet.attributeUpNum(20, ititem.OtherAtt) == 3)
            {
                // Taoism block, same pattern as attack but with attribute id 20 and rows 2 and 12.
                jiaTypeList[1].text = "升级道术" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 2);
                int[] need4 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need4[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need4[1].ToString());
                }
                else
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need4[1].ToString());
                }
            }
            else if (CQGameSet.attributeUpNum(20, ititem.OtherAtt) == 5)
            {
                jiaTypeList[1].text = "升级道术" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 12);
                int[] need5 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need5[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need5[1].ToString());
                }
                else
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need5[1].ToString());
                }
            }
            else if (CQGameSet.attributeUpNum(20, ititem.OtherAtt) == 7)
            {
                jiaTypeList[1].text = "升级道术" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 12);
                int[] need6 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need6[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need6[1].ToString());
                }
                else
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need6[1].ToString());
                }
            }
            else
            {
                jiaTypeList[1].text = "升级道术" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 2);
                int[] need7 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need7[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need7[1].ToString());
                }
                else
                {
                    goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need7[1].ToString());
                }
            }
          
            //加强魔法描述、金币数目
            if (CQGameSet.attributeUpNum(16, ititem.OtherAtt) == 3)
            {
                // Magic block, same pattern with attribute id 16 and rows 3 and 13.
                jiaTypeList[2].text = "升级魔法" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 3);
                int[] need8 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need8[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need8[1].ToString());
                }
                else
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need8[1].ToString());
                }
            }
            else if (CQGameSet.attributeUpNum(16, ititem.OtherAtt) == 5)
            {
                jiaTypeList[2].text = "升级魔法" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 13);
                int[] need9 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need9[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need9[1].ToString());
                }
                else
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need9[1].ToString());
                }
            }
            else if (CQGameSet.attributeUpNum(16, ititem.OtherAtt) == 7)
            {
                jiaTypeList[2].text = "升级魔法" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 13);
                int[] need10 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need10[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need10[1].ToString());
                }
                else
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need10[1].ToString());
                }
            }
            else
            {
                jiaTypeList[2].text = "升级魔法" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+5");
                myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, 3);
                int[] need11 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need11[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need11[1].ToString());
                }
                else
                {
                    goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need11[1].ToString());
                }
            }
          
        }
        else
        {
            upView.SetActive(false);
        }
    }

    /// <summary>
    /// 提升攻击
    /// </summary>
    public void upButtonList_1()
    {
        // Each button passes the same attribute id that init uses for its list index: 12 for index
        // 0, 20 for 1, 16 for 2.
        setUpNum(12);
    }

    /// <summary>
    /// 提升道术
    /// </summary>
    public void upButtonList_2()
    {
        setUpNum(20);
    }


    /// <summary>
    /// 提升魔法
    /// </summary>
    public void upButtonList_3()
    {
        setUpNum(16);

    }

    /// <summary>
    /// Unlike init's fixed row ids, this finds the row by scanning the table for the attribute's
    /// current level, so the row sent can differ from the one init priced.
    /// </summary>
    private void setUpNum(int num)
    {
        BriraTroHelper.instance.PlaySound(1);
        // Current level of this attribute, used as the NeedLevel key; e.g. attack at 5 looks for
        // NeedLevel 5 with StrProp 12.
        int equipType = CQGameSet.attributeUpNum(num, mtitem.OtherAtt);
        Log.log("强化到的等级"+equipType);
        Log.log("属性类型"+num);
        Log.log("数据库id"+setResetting(equipType, num));
        // Zero means no row has this level and attribute. setResetting rescans the whole table on
        // each call, and one press calls it up to four times.
        if (setResetting(equipType, num) != 0)
        {
            cq_info_strengthen cqInfoStrengtheten = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, this.setResetting(equipType, num));
            // A nonzero id whose lookup still comes back null gets the same tip.
            if (cqInfoStrengtheten != null)
            {
                // Same price rule as init; a short balance returns before any request is sent.
                if (UtilTools.splitInts(cqInfoStrengtheten.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries)[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    UGUIUtilTips.showTips("您的元宝不足", true);
                    return;
                }
                // Argument order is item id, then row id.
                this.itemAddLevel(mtitem.Id, setResetting(equipType, num));
            }
            else
            {
                UGUIUtilTips.showTips("当前属性不可强化", true);
            }
        }
        else
        {
            UGUIUtilTips.showTips("当前属性不可强化", true);
        }
    }


    /// <summary>
    /// Reassigned on every setResetting call; holds the full strengthen table keyed by row id.
    /// </summary>
    private Dictionary<int, IReadSql> allResetting;
    /// <summary>
    /// Returns the Id of the first row, in dictionary enumeration order, whose NeedLevel equals
    /// upNum and StrProp equals num, or 0 when none matches, so a real row with id 0 would be
    /// indistinguishable from no match.
    /// </summary>
    public int setResetting(int upNum, int num)
    {
        allResetting = GameData.getInstance.getTableAllData<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen);
        foreach (cq_info_strengthen cqPotions in allResetting.Values)
        {
            // Logs every row's NeedLevel twice while scanning.
            Log.log("------------" + cqPotions.NeedLevel);
            Log.log("------------" + cqPotions.NeedLevel);
            if (upNum == cqPotions.NeedLevel)
            {
                if (num == cqPotions.StrProp)
                {
                    return cqPotions.Id;
                }
                
            }
        }

        return 0;
    }


    //强化提升
    public void itemAddLevel(int itemid, int typeId)
    {
        JsonCommand cmd = new JsonCommand("item.itemAddLevel");
        cmd.appendParam("itemId", itemid);
        cmd.appendParam("typeId", typeId);
        // Stored before sending so the reply handler can look up the row; a second request before
        // the first reply overwrites it.
        upType = typeId;
        GameAuxiliary.sendDataWait(cmd, itemAddLevel_BlackCall);
    }
    int upType;

    /// <summary>
    /// Returns the request's success flag to sendDataWait; nothing changes on failure.
    /// </summary>
    private bool itemAddLevel_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData _pData = (data as JsonReceiveData).Data;
            UGUIUtilTips.showTips("强化成功", true);
            // Row for the id just sent, read for its StrLevel in the chat line.
            cq_info_strengthen stren = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen, upType);
            // Chat wording keys on row ids: 1 and 11 say attack, 2 and 12 say Taoism, 3 and 13 say
            // magic; any other id sends no chat line.
            if(upType==1|| upType == 11)
            {
                CQGameSet.addSysTemChat("恭喜您成功将" + GameColor.getQualityColorsUGUIStringLable((colorType)mtitem.InfoData.Quality, mtitem.InfoData.Name) + "攻击+" + stren.StrLevel);
            }
             else if(upType == 2 || upType == 12)
            {
                CQGameSet.addSysTemChat("恭喜您成功将" + GameColor.getQualityColorsUGUIStringLable((colorType)mtitem.InfoData.Quality, mtitem.InfoData.Name) + "道术+" + stren.StrLevel);
            }
             else if (upType == 3 || upType == 13)
            {
                CQGameSet.addSysTemChat("恭喜您成功将" + GameColor.getQualityColorsUGUIStringLable((colorType)mtitem.InfoData.Quality, mtitem.InfoData.Name) + "魔法+" + stren.StrLevel);
            }

            // Reloads the item from CqEquipsList by its place and reruns init, so labels and
            // prices show the new level and balance.
            if (mtitem != null)
            {
                CQPackData item = CQGameVariable.CqEquipsList[mtitem.Place];
                init(item);
            }
        }
        return data.isSuccess();
    }

}
