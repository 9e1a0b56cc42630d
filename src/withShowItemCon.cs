/*
 * Shows one entry of the paged shop: init resolves a shop row to its goods row, keeps that goods
 * Id and shows name, currency icon and price. A click marks the entry and gives the Id to the
 * first withShowCon in the scene. The icon button gives the Id and opens the details.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

//带分页显示
public class withShowItemCon : MonoBehaviour
{
    //游戏物品长按按钮
    public Button thisSelfButton;
    //点击显示详情的按钮
    public Button goldIconButton;
    //选中状态显示的图片
    public Image chooseBackIcon;
    //金币图片
    public Image goldIcon;
    //物品名称
    public Text nameText;
    //物品价格
    public Text sellingPriceNum;
    //货币图片
    public Image moneyIcon;

    //商店物品和唯一ID
    cq_info_shop_goods myCq_info_shop_goods;
    //item表ID
    int itemIdCount;
    void Start()
    {
        Log.log(myCq_info_shop_goods);
        thisSelfButton.onClick.AddListener(thisSelfButtonInit);
        goldIconButton.onClick.AddListener(goldIconButtonInit);
    }

    //初始化
    public void init(cq_info_shop itShop)
    {
        Log.log("初始化" + itShop.GoodsId);
        cq_info_shop_goods itcq_info_shop_goods = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, itShop.GoodsId);
        // The shop row only points at goods; the goods row's own Id is what the buy request and
        // the details lookup use.
        itemIdCount = itcq_info_shop_goods.Id;

        // Clears the mark that a reused entry may still show.
        setChooseBool(false);
        setMessage(itcq_info_shop_goods);
    }

    //设置信息
    public void setMessage(cq_info_shop_goods itCq_info_shop_goods)
    {
        // Price must split into at least two ints: index 0 picks the currency icon and index 1 is
        // the shown price.
        int[] types = UtilTools.splitInts(itCq_info_shop_goods.Price, '#');

        nameText.text = itCq_info_shop_goods.Name;
        moneyIcon.sprite= UtilPic.setUGUISprite("Texture/gongyong/" + CQGameSet.setGoldIconName((cqCurrency)types[0]));
        Log.log("金币图片" + UtilPic.setUGUISprite("Texture/gongyong/" + CQGameSet.setGoldIconName((cqCurrency)types[0])));
        sellingPriceNum.text = types[1].ToString();
    }

    //点击选择
    public void thisSelfButtonInit()
    {
        setChooseBool(true);
        CQGameSet.initSingWithShopItem(gameObject);
        withShowCon itit_shop = FindObjectOfType<withShowCon>();
        if (itit_shop != null)
        {
            itit_shop.bugItemParameter(itemIdCount);
        }
    }

    //显示选中状态
    public void setChooseBool(bool isShow)
    {
        chooseBackIcon.gameObject.SetActive(isShow);
    }

    //显示详情
    public void goldIconButtonInit()
    {
        Log.log("显示物品详情");
        withShowCon itit_shop = FindObjectOfType<withShowCon>();
        if (itit_shop != null)
        {
            // This path records the Id but sets no selection mark before opening the details.
            itit_shop.bugItemParameter(itemIdCount);
            itit_shop.buyDetailsBool(true);
        }
    }
}
