/*
 * Drives a panel for raising a necklace's luck. init stores the item, reads its current luck and
 * shows the ingot cost from the cq_info_luckynek row that the luck selects, in red when the player
 * holds less and in green otherwise. The button works out the luck again, checks the cost again
 * and sends item.luckEquip with a step of 1 to 3, and the reply posts a system chat line. init
 * must run with an item before the button is used, because the click reads the stored item.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

//符石小小样幸运项链
public class itemxingyongxianglian : MonoBehaviour
{
    public Text ititemText, ititemText_2, ititemText_3;
    public GameObject xianglianGame;
    public Text goldNumText;
    public Button xianglianButton;
    /// <summary>
    /// Item set by the last non-null init; the click handler and the reply both read it.
    /// </summary>
    private CQPackData mtitem;
    void Awake() {
        // Only the button is null-guarded; the three text fields are written without a check.
        if (xianglianButton != null) {
            xianglianButton.onClick.AddListener(xianglianButtonInit);
        }
        ititemText.text = "条件：项链幸运属性" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "+1")+ "以上，才可提升！";
        ititemText_2.text ="每条项链最多提升" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Red, "3点")+ "幸运";
        ititemText_3.text ="本服幸运" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "+9")+ "极少，升级项链不会破碎！";
    }

    public void init(WW.CQPackData ititem) {
        // A null item hides the panel and keeps the item that was stored before.
        if (ititem!= null) {
            mtitem = ititem;
            xianglianGame.SetActive(true);
            //设置金币值
            cq_info_luckynek tempXianglian = null;
            // Attribute 23 is the luck on the necklace plus the luck from its base data; 0, 1 and 2
            // pick table rows 1, 2 and 3, any other value picks row 0.
            int tempNum = CQGameSet.attributeUpNum(23, mtitem.OtherAtt) + CQGameSet.attributeUpNum(23, mtitem.InfoData.Pro);
            if (tempNum == 0) {
                tempXianglian = WW.GameData.getInstance.getTableByID<cq_info_luckynek>(WW.TABLE_NAME.cq_info_luckynek, 1);
            }
            else if (tempNum == 1) {
                tempXianglian = WW.GameData.getInstance.getTableByID<cq_info_luckynek>(WW.TABLE_NAME.cq_info_luckynek, 2);
            }
            else if (tempNum == 2) {
                tempXianglian = WW.GameData.getInstance.getTableByID<cq_info_luckynek>(WW.TABLE_NAME.cq_info_luckynek, 3);
            }
            else {
                tempXianglian = WW.GameData.getInstance.getTableByID<cq_info_luckynek>(WW.TABLE_NAME.cq_info_luckynek, 0);
            }
            if (tempXianglian != null) {
                int[] tempCost = tempXianglian.Cost;
                // Index 1 of the row's Cost holds the amount that is compared with the player's
                // diamond currency; the other entries are not read here.
                if (tempCost[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond)) {
                    goldNumText.text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Red, "+" + tempCost[1].ToString());
                } else {
                    goldNumText.text = "需要元宝" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "+" + tempCost[1].ToString());
                }
            } else {
                // When no row exists for the selected id, the cost text is left blank.
                goldNumText.text = "";
            }
        }
        else {
            xianglianGame.SetActive(false);
        }
    }

    public void xianglianButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        int tempInt = CQGameSet.attributeUpNum(23, mtitem.OtherAtt);//装备累积幸运数值
        //升级需要幸运数值
        int tempInfoDataPro = CQGameSet.attributeUpNum(23, mtitem.InfoData.Pro);
        // As in init, the row comes from the luck on the item plus the luck from its base data,
        // plus one; for example 1 + 0 gives row 2.
        cq_info_luckynek tempXianglian = WW.GameData.getInstance.getTableByID<cq_info_luckynek>(WW.TABLE_NAME.cq_info_luckynek,  tempInt+ tempInfoDataPro+ 1);
        // If no row exists for the luck total plus one, the click ends after the sound with no
        // tip.
        if (tempXianglian != null)
        {
            // Luck totals 0, 1 and 2 send steps 1, 2 and 3. For example, a total of 2 with enough
            // currency sends typeId 3, and a total of 3 or more shows the limit tip.
            if(tempInt+ tempInfoDataPro == 0)
            {
                if (tempXianglian.Cost[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                    UGUIUtilTips.showTips("您的元宝不足", true);
                else
                    luckEquip(1, mtitem.Id);
            }
            else if (tempInt + tempInfoDataPro == 1)
            {
                if (tempXianglian.Cost[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                    UGUIUtilTips.showTips("您的元宝不足", true);
                else
                    luckEquip(2, mtitem.Id);
            }
            else if (tempInt + tempInfoDataPro == 2)
            {
                if (tempXianglian.Cost[1] > UtilJsonData.getCqCurrency(cqCurrency.diamond))
                    UGUIUtilTips.showTips("您的元宝不足", true);
                else
                    luckEquip(3, mtitem.Id);
            }
            else
            {
                UGUIUtilTips.showTips("幸运值已达上限", true);
            }
        }
    }
    
    //属性练化提交
    public void luckEquip(int typeId, int idItem)
    {
        // Sends the item id and the step, and the reply goes to luckEquip_BlackCall through
        // sendDataWait.
        JsonCommand jc = new JsonCommand("item.luckEquip");
        jc.appendParam("itemId", idItem);
        jc.appendParam("typeId", typeId);
        GameAuxiliary.sendDataWait(jc, luckEquip_BlackCall);
    }

    private bool luckEquip_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            WW.CQPackData data_1 = mtitem;
            // The item's quality is cast to colorType to color its name in the chat line.
            CQGameSet.addSysTemChat("恭喜您成功将" + WW.GameColor.getQualityColorsUGUIStringLable((WW.colorType)(data_1.InfoData.Quality), data_1.InfoData.Name) + "幸运值提示");
            JsonReceiveData jrd = (JsonReceiveData)data;//通用模式转换
            LitJson.JsonData trueData = jrd.Data;
        }
        return data.isSuccess();
    }

}
