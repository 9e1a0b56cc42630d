/*
 * Each time the object is enabled it resets a count, goes through the role's cards, and shows or
 * hides a single red-dot sprite depending on that count.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 卡组升级的红点提示，暂时不做
/// </summary>
public class cardUpgradePrompt : MonoBehaviour
{

    /// <summary>
    /// 整体显示的红点
    /// </summary>
    public UISprite redDot;
    //记录需要升级的卡数量
    private int cardCount = 0;


    private void OnEnable()
    {
        init();
    }

    //初始化
    public void init()
    {
        cardCount = 0;
        foreach (Card card in GameVariable.Roler.Cards.Values)
        {
        }
        // Any nonzero count shows the dot, and zero hides it.
        if (cardCount!=0) {
            NGUITools.SetActive(redDot.gameObject, true);
        } else {
            NGUITools.SetActive(redDot.gameObject, false);
        }
    }

}
