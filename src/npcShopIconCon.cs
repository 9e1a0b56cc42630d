/*
 * Shows one NPC shop entry: init keeps the goods row Id and fills name, price, currency icon and
 * item icon from the goods and item tables. A click marks the entry and passes the Id to the first
 * npcShopCon found in the scene. The icon button does the same and also opens that panel's
 * details.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

/// <summary>
/// npc商店记录物品信息和唯一id
/// </summary>
public class npcShopIconCon : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    //npc商店物品长按按钮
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


    //item表ID
    int itemIdCount;
    void Start()
    {
        thisSelfButton.onClick.AddListener(thisSelfButtonInit);
        goldIconButton.onClick.AddListener(goldIconButtonInit);
    }

    //初始化
    public void init(cq_info_shop_goods it_shop)
    {
        Log.log("初始化" + it_shop.Id);
        // Clears the mark that a reused entry may still carry from an earlier fill.
        setChooseBool(false);
        itemIdCount = it_shop.Id;
        setMessage(it_shop);
    }

    //设置信息
    public void setMessage(cq_info_shop_goods itCq_info_shop_goods)
    {
        // Price must split into at least two ints. For 1#500, currency value 1 picks the icon and
        // 500 is the shown price.
        int[] types = UtilTools.splitInts(itCq_info_shop_goods.Price, '#');

        nameText.text = itCq_info_shop_goods.Name;
        moneyIcon.sprite = UtilPic.setUGUISprite("Texture/gongyong/" + CQGameSet.setGoldIconName((cqCurrency)types[0]));

        sellingPriceNum.text = types[1].ToString();
        var xNpevent = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itCq_info_shop_goods.ItemId);
        goldIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + xNpevent.Looks);
    }

    //点击选择
    public void thisSelfButtonInit()
    {
        setChooseBool(true);
        CQGameSet.initSingNpcShopItem(gameObject);
        npcShopCon itit_shop = FindObjectOfType<npcShopCon>();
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
        Log.log("显示物品详情" + itemIdCount);
        npcShopCon itit_shop = FindObjectOfType<npcShopCon>();
        if (itit_shop != null)
        {
            // Marks and records the selection before opening the details, because buyDetailsBool
            // reads buyId as it opens.
            setChooseBool(true);
            CQGameSet.initSingNpcShopItem(gameObject);
            itit_shop.bugItemParameter(itemIdCount);
            itit_shop.buyDetailsBool(true);
        }
    }



    public void OnBeginDrag(PointerEventData eventData)
    {
        Log.log("开始拖拽");
    }

    public void OnDrag(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Logs the object under the pointer at drag end, or an empty name if none was hit.
        GameObject target = eventData.pointerCurrentRaycast.gameObject;
        Log.log("===============" + (target != null ? target.name : ""));
    }
}
