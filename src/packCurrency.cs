/*
 * Shows four currency amounts from UtilJsonData and binds the two buttons to cilverInit and
 * copperCashInit.
 */
using WW;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 集合货币操作
/// </summary>
public class packCurrency : MonoBehaviour
{
    //通过将货币换算成更小的货币数额来换取更大的数额进行显示
    /// <summary>
    /// 银两
    /// </summary>
    public Text silver;
    /// <summary>
    ///铜钱
    /// </summary>
    public Text copperCash;



    /// <summary>
    /// 元宝
    /// </summary>
    public Text treasure;
    /// <summary>
    /// 绑定元宝
    /// </summary>
    public Text bindTreasure;

    public Button cilverButton;
    public Button copperCashButton;
    private void Start()
    {
        // Amounts are read only here in Start, not on re-enable; call initCurrencny to refresh
        // them.
        initCurrencny();
        cilverButton.onClick.AddListener(cilverInit);
        copperCashButton.onClick.AddListener(copperCashInit);
    }
    /// <summary>
    ///初始化货币
    /// </summary>
    public void initCurrencny()
    {
        // The silver text shows the gold amount, copperCash shows silver, treasure shows diamond
        // and bindTreasure shows bindingDiamond.
        silver.text = WW.UtilJsonData.getCqCurrency(cqCurrency.gold).ToString();
        copperCash.text = WW.UtilJsonData.getCqCurrency(cqCurrency.silver).ToString();
        treasure.text = WW.UtilJsonData.getCqCurrency(cqCurrency.diamond).ToString();
        bindTreasure.text = WW.UtilJsonData.getCqCurrency(cqCurrency.bindingDiamond).ToString();
    }

    /// <summary>
    /// 点击银两弹出提示以及货币转换情况
    /// </summary>
    public void cilverInit()
    {

    }
    /// <summary>
    /// 点击铜钱弹出提示以及货币转换情况
    /// </summary>
    public void copperCashInit()
    {

    }
}
