/*
 * Fills the recharge list with five entries from the goldRechargeItem prefab. It reuses entries
 * already pooled in itRechargesList and instantiates only the shortfall. setRecharresNum writes
 * the two reward labels. Closing only deactivates the panel, so the pool is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using milelio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
///元宝介绍界面
/// </summary>
public class rechargeCon : MonoBehaviour
{
    //关闭
    public Button closeButton;

    //点击购买黄金对应充值领取钻石
    public Text rechargesNum;
    //点击购买黄金对应充值领取积分
    public Text integralNum;

    //管理兑换列表
    public List<GameObject> itRechargesList = new List<GameObject>();

    //兑换列表父节点
    public GameObject signInParent;

    int max = 5;
    void Start()
    {
        // The close button is optional; without it, no close handler is added.
        if (closeButton != null)
        {
            closeButton.onClick.AddListener(closeButtonInit);
        }
        setGoldRecharge();
    }

    //设置获取奖励描述
    public void setGoldRecharge()
    {
        for (int i = 0; i < itRechargesList.Count; i++)
        {
            itRechargesList[i].SetActive(false);
        }
        int singItemIndex = 0;
        for (int i = 0; i < max; i++)
        {
            GameObject itSingItemObj = null;
            // With two entries pooled, passes 0 and 1 reuse them and passes 2 to 4 create three
            // new ones, leaving five in the list.
            if (singItemIndex < itRechargesList.Count)
            {
                itSingItemObj = itRechargesList[singItemIndex];
            }
            else
            {
                itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/goldRechargeItem");
                // Only new entries are parented here; reused ones keep their current parent.
                itSingItemObj.transform.SetParent(signInParent.GetComponent<RectTransform>());
                itRechargesList.Add(itSingItemObj);
            }

            // Position and scale are reset for reused and new entries alike.
            itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
            itSingItemObj.transform.localPosition = new Vector3(0, 0, 0);
            itSingItemObj.SetActive(true);
            singItemIndex += 1;
        }
    }

    /// <summary>
    /// 领取钻石显示
    /// </summary>
    /// <param name="recharNumCount">钻石</param>
    /// <param name="integralNumCount">积分</param>
    public void setRecharresNum(int recharNumCount, int integralNumCount)
    {
        // Either label may be unassigned and is then skipped.
        if (rechargesNum != null)
        {
            rechargesNum.text = recharNumCount.ToString();
        }
        if (integralNum != null)
        {
            integralNum.text = integralNumCount.ToString();
        }
    }
    //关闭
    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
