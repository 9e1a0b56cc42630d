/*
 * Shows the items received from mail. setMailGoods parses an item string into itemlist, merging
 * repeats, then fills one mailGoodsCon slot per entry, reusing goodsList objects and creating
 * mailGoods prefabs when it runs out. setRoll sizes the content and turns scrolling on only above
 * four entries. boolGoldsIntroduce positions the detail popup next to a pressed slot. The confirm
 * button just hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class getTheSuccessCon : MonoBehaviour
{
    public GameObject mailGoodsParent;

    public List<GameObject> goodsList;
    public int goodsMax = 10;

    public Button confirmButton;



    public ScrollRect itMyScroll;//用于添加获得物品建议使用ScrollRect


    public List<int[]> itemlist;
    public GameObject goldsIntroduce;//查看所需的宝石介绍信息


    void Start()
    {
        confirmButton.onClick.AddListener(confirmInit);
    }



    public void setMailGoods(string items)
    {

        // Every slot is hidden first, so slots left over from a longer earlier list don't stay
        // visible.
        for (int i = 0; i < goodsList.Count; i++)
        {
            goodsList[i].SetActive(false);
        }

        int num = 0;
        setItemSet(items);
        // goodsMax is overwritten with the entry count, which setRoll relies on.
        goodsMax = itemlist.Count;
        for (int i = 0; i < itemlist.Count; i++)
        {
            GameObject goodsOj = null;
            if (num < goodsList.Count)
            {
                goodsOj = goodsList[num];
            }
            else
            {
                // New slots join goodsList, so the pool only grows and later calls reuse them.
                goodsOj = GameAuxiliary.getPrefab("Global/ui/mailGoods");
                goodsOj.transform.SetParent(mailGoodsParent.GetComponent<RectTransform>());
                goodsList.Add(goodsOj);
            }
            goodsOj.SetActive(true);
            goodsOj.transform.localScale = new Vector3(1, 1, 1);
            mailGoodsCon mailGoodsConObj = goodsOj.GetComponent<mailGoodsCon>();
            if (mailGoodsConObj != null)
            {
                mailGoodsConObj.init(itemlist[i]);
            }
            num++;
        }
        setRoll();
    }
    private void setItemSet(string itemsStr)
    {
        if (itemlist != null)
        {
            itemlist.Clear();

        }
        else
        {
            itemlist = new List<int[]>();
        }

        // Each '|' segment becomes an int array from its '#' parts; empty segments, such as the
        // one before a leading '|', are skipped.
        foreach (var item in UtilTools.splitStrs(itemsStr, '|', System.StringSplitOptions.RemoveEmptyEntries))
        {
            int[] itList = UtilTools.splitInts(item, '#', System.StringSplitOptions.RemoveEmptyEntries);
            if (itemlist.Count == 0)
            {
                itemlist.Add(itList);
            }
            else
            {
                if (isGoogHave(itList))
                {
                    itemlist.Add(itList);
                }
            }
        }
    }
    /// <summary>
    /// Folds a new entry into an existing one with the same first two values and a non-zero third,
    /// returning false so it is not added; otherwise it returns true. For example,
    /// "0#101#2|0#101#3" yields a single [0,101,5].
    /// </summary>
    private bool isGoogHave(int[] intList)
    {
        bool isCunzai = false;
        for (int i = 0; i < itemlist.Count; i++)
        {
            if (itemlist[i][0] == intList[0] && itemlist[i][2] != 0 && itemlist[i][1] == intList[1])
            {
                itemlist[i][2] += intList[2];
                isCunzai = false;
                break;
            }
            else
            {
                isCunzai = true;

            }
        }
        return isCunzai;
    }


    public void setRoll()
    {
        // Width grows by 120 per entry plus 50, so 6 entries give 770 by 160; four or fewer use a
        // fixed 500 width with scrolling off.
        if (goodsMax > 4)
        {
            itMyScroll.enabled = true;
            mailGoodsParent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(goodsMax * 120 + 50, 160);
        }
        else
        {
            itMyScroll.enabled = false;
            mailGoodsParent.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 160);



        }
    }



    public void boolGoldsIntroduce(int typeCount, bool isShow, GameObject itOb)
    {
        goldsIntroduce.SetActive(isShow);
        if (typeCount == 2)
        {
            // With the content at x 0, left is -250; a slot at x 100 is then 350 from left, so the
            // popup goes to x 100.
            int left = -(int)mailGoodsParent.GetComponent<RectTransform>().anchoredPosition.x - 250;//-250是左边空留量

            if (itOb.GetComponent<RectTransform>().anchoredPosition.x - (left) >= 85f && itOb.GetComponent<RectTransform>().anchoredPosition.x - left <= 445f)
            {
                goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(itOb.GetComponent<RectTransform>().anchoredPosition.x - left - 250, 115, 0);

            }
            else if (itOb.GetComponent<RectTransform>().anchoredPosition.x - (left) <= 85f)
            {
                // Slots near either edge pin the popup at -130 or 130 instead of following the
                // slot.
                goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(-120 - 10, 115, 0);
            }
            else if (itOb.GetComponent<RectTransform>().anchoredPosition.x - left >= 445f)
            {
                goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(120 + 10, 115, 0);
            }
        }
    }

    #region 确定按钮
    public void confirmInit()
    {
        closeButton();
    }
    void closeButton()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
    #endregion
}
