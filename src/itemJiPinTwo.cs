/*
 * Shows a reset panel for one equipment item and sends item.bestReset when the player presses its
 * button. init stores the item, shows fixed warning text and prices the reset from the
 * cq_info_resetting row whose StdMode equals the item's place, in red when the diamond balance is
 * below the price. The button handler finds that row again, stops if the balance is short, and the
 * reply shows a tip and a chat line.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Collections.Generic;
using WW;
/// <summary>
/// 重置极品
/// </summary>
public class itemJiPinTwo : MonoBehaviour
{
    public Text ititemText;
    public GameObject chongzhiGame;
    public Text goldNumText;
    public Button zhongzhiButton;
    /// <summary>
    /// Set only by a non-null init; the button handler and the reply handler read it.
    /// </summary>
    CQPackData mtitem;

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {

        if (zhongzhiButton != null)
        {
            zhongzhiButton.onClick.AddListener( zhongzhiButtonInit);
        }
    }

    /// <summary>
    /// init(道具加强信息)
    /// </summary>
	public void init(CQPackData ititem)
	{
        Log.log("极品属性");

        if (ititem != null)
        {
            mtitem = ititem;
            chongzhiGame.SetActive(true);
            ititemText.text = "装备所有附加属性" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "清零")+",重新生成极品属性!";
            Log.log("-------------" + setResetting(ititem.Place));
            // setResetting returns 0 when no row matches the place; a null row leaves the cost
            // text empty.
            cq_info_resetting allawaKensData = GameData.getInstance.getTableByID<cq_info_resetting>(TABLE_NAME.cq_info_resetting, setResetting(ititem.Place));
            if (allawaKensData != null)
            {
                // The price is element 1 of the '#'-split cost, as in the other panels.
                int[] need = UtilTools.splitInts(allawaKensData.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);
                if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                {
                    goldNumText.text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "+" + need[1].ToString());
                }
                else
                {
                    goldNumText.text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + need[1].ToString());
                }
            }
            else
            {
                goldNumText.text = "";
            }

		}
		else{		
			chongzhiGame.SetActive (false);
		}
	}


    private Dictionary<int, IReadSql> all;
    /// <summary>
    /// Matches the item's place against StdMode and returns the first matching row's Id, or 0 when
    /// none matches.
    /// </summary>
    public int setResetting(int place)
    {
        all = GameData.getInstance.getTableAllData<cq_info_resetting>(TABLE_NAME.cq_info_resetting);
        foreach (cq_info_resetting allResett in all.Values)
        {
            if (place == allResett.StdMode)
            {
                return allResett.Id;
            }
        }

        return 0;
    }
    /// <summary>
    /// 极品重置
    /// </summary>
    public void zhongzhiButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);

        cq_info_resetting allawaKensData = GameData.getInstance.getTableByID<cq_info_resetting>(TABLE_NAME.cq_info_resetting, setResetting(mtitem.Place));
        // With no row for this place, a press does nothing: no tip and no request.
        if (allawaKensData != null)
        {
            int[] need = UtilTools.splitInts(allawaKensData.Cost, '#', System.StringSplitOptions.RemoveEmptyEntries);         
            // Strictly greater, so a balance equal to the price goes ahead.
            if (need[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
            {
                UGUIUtilTips.showTips("您的元宝不足", true);
                return;
            }
            bestReset();
        }
    }


    public  void bestReset()
    {
        JsonCommand cmd = new JsonCommand("item.bestReset");
        // Only the item id is sent; the row found for pricing is not part of the request.
        cmd.appendParam("itemId", mtitem.Id);
        GameAuxiliary.sendDataWait(cmd, bestReset_BlackCall);
    }


    /// <summary>
    /// On success, shows a tip and a chat line but does not rerun init.
    /// </summary>
    public  bool bestReset_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData _pData = (data as JsonReceiveData).Data;
            UGUIUtilTips.showTips("极品重置成功", true);
            CQGameSet.addSysTemChat("恭喜您成功将" + GameColor.getQualityColorsUGUIStringLable((colorType)mtitem.InfoData.Quality, mtitem.InfoData.Name) + "极品属性重置");
        }
        return data.isSuccess();
    }
}
