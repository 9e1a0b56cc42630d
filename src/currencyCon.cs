/*
 * Shows the player's diamond and gold amounts from UtilJsonData in two Text fields, refreshed on
 * every enable.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;
//玩家的货币数值显示
public class currencyCon : MonoBehaviour
{
    public Text moneyText_1;
    public Text moneyText_2;


    private void OnEnable()
    {
        init();
    }
    public void init()
    {
        moneyText_1.text = WW.UtilJsonData.getCqCurrency(cqCurrency.diamond).ToString();
        moneyText_2.text = WW.UtilJsonData.getCqCurrency(cqCurrency.gold).ToString();
    }
    /// <summary>
    /// 更新玩家货币数量
    /// </summary>
    /// <param name="moneyNum_1"></param>
    /// <param name="moneyNum_2"></param>
    public void setMoneyNum(int moneyNum_1,int moneyNum_2)
    {
        // Shows the amounts minus the given values without changing any stored currency. For
        // example, 500 diamonds with moneyNum_1 = 120 shows 380.
        moneyText_1.text = (WW.UtilJsonData.getCqCurrency(cqCurrency.diamond) - moneyNum_1).ToString();
        moneyText_2.text = (WW.UtilJsonData.getCqCurrency(cqCurrency.gold) - moneyNum_2).ToString();
    }
}
