/*
 * Drives a three-row refining panel for one equipment item, each row tied to a fixed
 * cq_info_refining_prop row with id 1, 2 or 3. init shows the +7 requirement text and each row's
 * diamond price, red when the balance is short. Each button checks its row's price first. setUpNum
 * then reads the current level of the button's attribute id from the item's OtherAtt and sends
 * item.refiningEquip only when that level is 7 or more. The reply shows a tip and does not refresh
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Collections.Generic;
using WW;
public class itemJinLian : MonoBehaviour
{
    public GameObject upView;
    public List<Text> jiaTypeList;
    public List<Text> goldNumList;
    public List<Button> upButtonList;
    CQPackData mtitem;
    /// <summary>
    /// Overwritten by init for each row in turn and by every button press.
    /// </summary>
    cq_info_refining_prop myit;


    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        // A list shorter than three throws ArgumentOutOfRangeException here; a null entry is
        // skipped and that button gets no listener.
        if (upButtonList[0] != null)
        {
            upButtonList[0].onClick.AddListener( upButtonList_1);                       
        }
        if (upButtonList[1] != null)
        {
            upButtonList[1].onClick.AddListener( upButtonList_2);
        }

        if (upButtonList[2] != null)
        {
            upButtonList[2].onClick.AddListener( upButtonList_3);
        }
    }
    /// <summary>
    /// init(道具加强信息)
    /// </summary>
    public void init(CQPackData ititem)
    {
        // Null hides the panel and keeps the previous mtitem.
        if (ititem != null)
        {
            upView.SetActive(true);
            mtitem = ititem;
            jiaTypeList[0].text = "需要攻击" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7") + "以上";
            myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 1);

            // Price is element 1 of the '#'-split cost; a balance equal to it shows green.
            int[] need = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);

            if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
            {
                goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need[1].ToString());
            }
            else
            {
                goldNumList[0].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need[1].ToString());
            }

            jiaTypeList[1].text = "需要道术" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7") + "以上";
            myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 2);

            int[] ned = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);

            if (ned[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
            {
                goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + ned[1].ToString());
            }
            else
            {
                goldNumList[1].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + ned[1].ToString());
            }

            jiaTypeList[2].text = "需要魔法" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+7")+"以上";
            myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 3);

            int[] need1 = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);

            if (need1[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
            {
                goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need1[1].ToString());
            }
            else
            {
                goldNumList[2].text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need1[1].ToString());
            }


        }
        else
        {
            upView.SetActive(false);
        }
    }

    /// <summary>
    /// Called only after the price check in a button handler, so a player short on diamonds sees
    /// that tip even when the level is below 7.
    /// </summary>
    private void setUpNum(int num)
    {
        BriraTroHelper.instance.PlaySound(1);
        int equipType = CQGameSet.attributeUpNum(num, mtitem.OtherAtt);
        // Threshold check: a level of 7 or 9 sends the request, while 5 shows a tip.
        if (equipType >= 7)
        {
            // The current level is sent as typeId, not a table row id, and the argument order here
            // is typeId first, then item id.
            itemAddLevel(equipType, mtitem.Id);
        }
        else
        {
            // Tips exist only for ids 12, 16 and 20; any other id below 7 gives no feedback.
            if (num == 12)
            {
                UGUIUtilTips.showTips("需要攻击 + 7以上", true);
            }
            else if (num == 16)
            {
                UGUIUtilTips.showTips("需要道术 + 7以上", true);
            }
            else if (num == 20)
            {
                UGUIUtilTips.showTips("需要魔法 + 7以上", true);
            }
        }
    }

    /// <summary>
    /// 一烬淬炼攻击
    /// </summary>
    public void upButtonList_1()
    {
        // Row 1 prices the first button, which passes attribute id 12.
        myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 1);
        int[] need = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
        if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
        {
            UGUIUtilTips.showTips("您的元宝不足", true);
            return;
        }
        setUpNum(12);
    }

    /// <summary>
    /// 一烬淬炼道术
    /// </summary>
    public void upButtonList_2()
    {
        // Row 2 prices the second button, which passes attribute id 16.
        myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 2);
        int[] need = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
        if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
        {
            UGUIUtilTips.showTips("您的元宝不足", true);
            return;
        }
        setUpNum(16);
    }


    /// <summary>
    /// 一烬淬炼魔法
    /// </summary>
    public void upButtonList_3()
    {
        // Row 3 prices the third button, which passes attribute id 20.
        myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, 3);
        int[] need = UtilTools.splitInts(myit.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
        if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
        {
            UGUIUtilTips.showTips("您的元宝不足", true);
            return;
        }
        setUpNum(20);

    }

    //强化提升
    public void itemAddLevel(int typeId, int itemid)
    {
        JsonCommand cmd = new JsonCommand("item.refiningEquip");
        cmd.appendParam("itemId", itemid);
        cmd.appendParam("typeId", typeId);
        // Records the level that was sent.
        upType = typeId;
        GameAuxiliary.sendDataWait(cmd, refiningEquip_BlackCall);
    }
    int upType;

    /// <summary>
    /// On success, only shows a tip; the panel keeps its old labels until init runs again.
    /// </summary>
    private bool refiningEquip_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            UGUIUtilTips.showTips("精炼成功", true);
            JsonData _pData = (data as JsonReceiveData).Data;

        }
        return data.isSuccess();
    }
}
