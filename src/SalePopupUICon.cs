/*
 * Popup for a single rune, showing its name, level, icon, sell price, shop buy price and up to
 * three property rows. In Awake it loads every shop row and, for shop type 4 goods, copies price,
 * description ID and shop row onto the matching info_rune rows. SetValue or SetValue_rune must run
 * before selling, buying or filling properties, because they set rune, runetype and _infoRune.
 * Selling goes through RuneManager and then refreshes the bag and tab screens. Buying sends a
 * server command whose reply adds the new runes to the role list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using WW;

public class SalePopupUICon : MonoBehaviour
{
    public UILabel nameandlevel_label;
    public UILabel sale_label;
    public UILabel sale_label_gray;
    public UILabel get_label;
    public UISprite uisprite;

    public UILabel soldobtain;
    public UILabel buydemand;
    public UILabel soldobtain_num;
    public UILabel buydemand_num;
    public UISprite sellSprite_red;
    public UISprite sellSprite_gray;
    /// <summary>
    /// Every info_shop row keyed by ID, loaded once in Awake and scanned by GETRUNE.
    /// </summary>
    private Dictionary<int, IReadSql> all;

    /// <summary>
    /// Starts at 1 and is replaced by the rune's RuneEquips in either SetValue. Sell and the buy
    /// callback use it as the equip category.
    /// </summary>
    private int runetype = 1;
    private Rune rune;
    private runeRole runerole;
    public propertyItemCon[] propertyItemConList;

    public Action<int> buyAc;

    private info_rune _infoRune;

    public UILabel rune_num;
    void Awake()
    {
        all = GameData.getInstance.getTableAllData(TABLE_NAME.info_shop);
        GETRUNE();
    }

    private info_rune _info;
    /// <summary>
    /// Each shop row with ShopType 4 names a rune by GoodsID. The description ID, price and the
    /// shop row itself are written onto that info_rune row, and goods with no matching rune row are
    /// skipped. SetValue and buyRune later read BuyPrice and infoShop from rows fetched by the same
    /// lookup.
    /// </summary>
    public void GETRUNE()
    {
        foreach (info_shop item in all.Values)
        {
            if (item.ShopType == 4)
            {
                _info = GameData.getInstance.getTableByID<info_rune>(TABLE_NAME.info_rune, item.GoodsID);
                if (_info != null)
                {
                    _info.RuneDisID = item.DescID;
                    _info.BuyPrice = item.Price;
                    _info.infoShop = item;
                }

            }
        }

    }
    // Use this for initialization
    void Start()
    {
        Init();
    }

    /// <summary>
    /// Disabling the component also deactivates its GameObject, so the popup hides with it.
    /// </summary>
    void OnDisable()
    {
        this.gameObject.SetActive(false);
    }

    private void Init()
    {
        sale_label.text = GameTranslation.getTranslationStr( 800122);
        sale_label_gray.text = GameTranslation.getTranslationStr( 800122);

        get_label.text = GameTranslation.getTranslationStr( 800123);

        soldobtain.text = GameTranslation.getTranslationStr( 800120);
        buydemand.text = GameTranslation.getTranslationStr( 800121);
    }
    /// <summary>
    /// Fills the popup from a bare Rune. The count text is always string 800132 here, and the sell
    /// sprite follows isOpen.
    /// </summary>
    public void SetValue_rune(Rune runes, bool isOpen)
    {
        SetState(isOpen);
        this.runetype = (int)runes.RuneEquips;
        rune = runes;

        // _infoRune must be found here, since the buy price label and buyRune both read its
        // BuyPrice.
        _infoRune = GameData.getInstance.getTableByID<info_rune>(TABLE_NAME.info_rune, rune.Id);

        // For a rune named Fire at level 3 this gives "Fire    Lv.3".
        nameandlevel_label.text = rune.Name + "    Lv." + rune.Level.ToString();
        rune_num.text = GameTranslation.getTranslationStr( 800132);

        int size = rune.RunePropArray.Count;


        this.soldobtain_num.text = rune.Price.ToString();
        this.buydemand_num.text = _infoRune.BuyPrice.ToString();
        UtilPic.setUISprite(rune.Pic, uisprite);

        GetProperty();
    }
    /// <summary>
    /// Fills the popup from an owned rune entry. When open, Num 1 shows plain string 800133 and Num
    /// 3 shows that string followed by "3". Num 0 or below leaves the previous count text. When
    /// closed, string 800132 is shown.
    /// </summary>
    public void SetValue(runeRole runeRole, bool isOpen)
    {
        if (isOpen == true)
        {
            if (runeRole.Num == 1)
            {
                rune_num.text = GameTranslation.getTranslationStr(800133);
            }
            else if (runeRole.Num > 1)
            {
                rune_num.text = GameTranslation.getTranslationStr(800133) + runeRole.Num.ToString();
            }
        }
        else
        {
            rune_num.text = GameTranslation.getTranslationStr(800132);
        }
        SetState(isOpen);
        this.runetype = (int)runeRole.Rune.RuneEquips;
        runerole = runeRole;
        rune = runeRole.Rune;


        nameandlevel_label.text = runeRole.Rune.Name + "    Lv." + runeRole.Rune.Level.ToString();

        int size = runeRole.Rune.RunePropArray.Count;



        this.soldobtain_num.text = runeRole.Rune.Price.ToString();

        _infoRune = GameData.getInstance.getTableByID<info_rune>(TABLE_NAME.info_rune, rune.Id);

        buydemand_num.text = _infoRune.BuyPrice.ToString();

        UtilPic.setUISprite(runeRole.Rune.Pic, uisprite);

        GetProperty();
    }
    /// <summary>
    /// Sells one copy, removes one from the role list for this equip type, then refreshes the bag's
    /// body-wear view and the currency label before hiding. These run in that order, so the
    /// refreshes see the reduced list.
    /// </summary>
    public void ButtonClick_sell()
    {
        RuneManager._instance.SellRuneSignle(rune.Id, 1);
        RuneManager._instance.ReduceRuneRolelist(rune.Id, this.runetype, 1);
        RuneBagUICon._instance.RefreshBodyWear(this.runetype,true,false);
        runeTabUICon._instance.RefreshRune();
        this.gameObject.SetActive(false);
    }
    public void ButtonClick_close()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// True shows the red sell sprite, false the gray one.
    /// </summary>
    private void SetState(bool ishave)
    {
        if (ishave == true)
            OpenShellButtonSprite();
        else
            CloseShellButtonSprite();
    }


    private void GetProperty()
    {
        int size = rune.RuneTypeArray.Count;
        if (size < 0)
        {
            Log.error("本地符文数据有问题");
            return;
        }
        // Fills the three rows from the parallel type and value arrays. With one type, row 0 gets
        // the full call, and rows 1 and 2 repeat type 0 through the shorter overload with false.
        // With two types, rows 0 and 1 are full and row 2 repeats type 0. With three types, all
        // rows are full. A count of 0 or above 3 leaves the rows as they were.
        if (size == 1)
        {
            string a_0 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            int a_3 = (int)rune.RuneTypeArray[0];
            propertyItemConList[0].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], true, a_3, false);
            propertyItemConList[1].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], false);
            propertyItemConList[2].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], false);
        }
        else if (size == 2)
        {
            string a_0 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string a_1 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);

            int a_3 = (int)rune.RuneTypeArray[0];
            int a_4 = (int)rune.RuneTypeArray[1];
            propertyItemConList[0].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], true, a_3, false);
            propertyItemConList[1].SetValue(a_1, rune.RunePropArray[1], (int)rune.RuneTypeArray[1], true, a_4, false);
            propertyItemConList[2].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], false);

        }
        else if (size == 3)
        {
            string a_0 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string a_1 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);
            string a_2 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[2]);

            int a_3 = (int)rune.RuneTypeArray[0];
            int a_4 = (int)rune.RuneTypeArray[1];
            int a_5 = (int)rune.RuneTypeArray[2];

            propertyItemConList[0].SetValue(a_0, rune.RunePropArray[0], (int)rune.RuneTypeArray[0], true, a_3, false);
            propertyItemConList[1].SetValue(a_1, rune.RunePropArray[1], (int)rune.RuneTypeArray[1], true, a_4, false);
            propertyItemConList[2].SetValue(a_2, rune.RunePropArray[2], (int)rune.RuneTypeArray[2], true, a_5, false);
        }
    }

    /// <summary>
    /// This compares against the shop price for the whole count, and the balance must be at least
    /// that much. The shop row used here comes from GETRUNE, which is null for runes not
    /// sold in shop type 4.
    /// </summary>
    public void buyRune(int num)
    {
        //条件满足
        if (GameVariable.Roler.getCoin(coin_type.MoneyRune) >= _infoRune.BuyPrice * num)
        {
            // With a balance of 500 and BuyPrice 120, num 4 costs 480 and sends, while num 5 costs
            // 600 and shows the tip. The command carries the shop row ID, the count and
            // PriceType(0).
            JsonCommand nCommand = new JsonCommand("roleRune.buyRune");
            nCommand.appendParam("shopInfoId", _infoRune.infoShop.Id);
            nCommand.appendParam("num", num);
            nCommand.appendParam("priceType", _infoRune.infoShop.PriceType(0));
            GameAuxiliary.sendDataWait(nCommand, buyRune_BlackCall);
        }
        else
        {
            // Not enough rune currency, so tip 650005 is shown and nothing is sent.
            UtilTips.showTips(GameTranslation.getTranslationStr(650005));
        }
    }

    /// <summary>
    /// Handles the buy reply. On success with a roleMoney node, it updates the role's money, then
    /// adds num runes of addInfoId to the role list under the current runetype, with GetRundid
    /// resolving the rune ID. A success without roleMoney changes nothing but still returns true.
    /// </summary>
    public bool buyRune_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData aa = data as JsonReceiveData;
            if (UtilJson.hasNode(aa.Data, "roleMoney"))
            {
                UtilJsonData.roleMoneyHandle(UtilJson.getData(aa.Data, "roleMoney"));
                int infoid = UtilJson.getInt(aa.Data, "shopInfoId");



                int id = UtilJson.getInt(aa.Data, "addInfoId");
                int num = UtilJson.getInt(aa.Data, "num");

                int rundid = RuneManager._instance.GetRundid(aa, id);
                RuneManager._instance.AddRuneRolelist(id, runetype, num, rundid,false, true, id);

            }
            return true;
        }
        else
        {
            // isSuccess() is false in this branch, so this returns false.
            return data.isSuccess();
        }
    }
    /// <summary>
    /// Callers always pass opposite values, so exactly one of the red and gray sprites is shown.
    /// </summary>
    private void SetSellButtonSprite(bool isShow, bool isShow_2)
    {
        NGUITools.SetActive(sellSprite_red.gameObject, isShow);
        NGUITools.SetActive(sellSprite_gray.gameObject, isShow_2);
    }
    public void OpenShellButtonSprite()
    {
        SetSellButtonSprite(true, false);
    }
    public void CloseShellButtonSprite()
    {
        SetSellButtonSprite(false, true);
    }
}
