/*
 * Fills a purchase popup for one catalog rune: title with name and level, icon, a quantity label
 * that starts at 1, and up to three property rows. SetValue stores the price and id, and MaxClick
 * uses that price to set the quantity to the most the player's rune currency can pay, so SetValue
 * has to run first.
 */
using UnityEngine;
using WW;

public class BuyPopupUICon : MonoBehaviour {
    public UILabel nameTitle;
    public UISprite uisprite;
    public UILabel Runenum;

    public UILabel max_label;
    public UILabel buy_label;
    public UILabel Costgem_num;
    private int runePrice;
    private int runeinfoid;

    public propertyItemCon[] propertyItemConList;//属性信息
    /// <summary>
    /// The row layout follows RuneTypeArray.Count: with one type, rows 1 and 2 get istrue false and
    /// are blanked; with two, row 2 is blanked; with three, all rows are filled. Types and values
    /// are read by matching index from RuneTypeArray and RunePropArray, so both need that many
    /// entries. Any other count leaves the rows as they were.
    /// </summary>
    public void SetValue(Rune rune)
    {
        Runenum.text = "1";
        nameTitle.text = rune.Name+"    Lv."+ rune.Level;
        runePrice = rune.Price;
        UtilPic.setUISprite(rune.Pic, uisprite);
        runeinfoid = rune.Id;
        int propNum = rune.RuneTypeArray.Count;
        if (propNum < 0)
        {
            Log.error("本地符文数据有问题");
            return;
        }
        else if (propNum == 1)
        {
            string label = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            propertyItemConList[0].SetValue(label, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],true);
            propertyItemConList[1].SetValue(label, rune.RunePropArray[0], 1,false);
            propertyItemConList[2].SetValue(label, rune.RunePropArray[0], 1, false);
            return;
        }
        else if (propNum == 2)//2条属性
        {
            string label = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string label_se =  RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);
            propertyItemConList[0].SetValue(label, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], true);
            propertyItemConList[1].SetValue(label_se, rune.RunePropArray[1], (int)rune.RuneTypeArray[1], true);
            propertyItemConList[2].SetValue(label, rune.RunePropArray[0], 1, false);
            return;

        }
        else if (propNum == 3)
        {
            string label = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string label_se = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);
            string label_th = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[2]);
            propertyItemConList[0].SetValue(label, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], true);
            propertyItemConList[1].SetValue(label_se, rune.RunePropArray[1], (int)rune.RuneTypeArray[1], true);
            propertyItemConList[2].SetValue(label_th, rune.RunePropArray[2], (int)rune.RuneTypeArray[2], true);
            return;

        }

    }
    //最大值
    public void MaxClick () {
        // When even one rune costs more than the player holds, the quantity falls back to 1 and an
        // error is logged.
        if (runePrice > GameVariable.Roler.getCoin (coin_type.MoneyRune)) {
            Runenum.text = "1";
            Log.error ("符文碎片不足，无法购买");
            return;
        }
        // Quantity is currency divided by price with the remainder dropped: 250 at a price of 60
        // gives 4.
        int num = (int)(GameVariable.Roler.getCoin (coin_type.MoneyRune) / runePrice);
        Runenum.text = num.ToString ();
    }
    public void AddClick () {

    }

    public void ReduceClick () {

    }

    public void BuyClick () {
    }
    public void CloseClick () {
        this.gameObject.SetActive (false);
    }

    void OnDisable () {
        this.gameObject.SetActive (false);
    }
}
