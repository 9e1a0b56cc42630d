/*
 * Draws one row of the stall shop and opens the shared item details panel for it. init hides the
 * selection highlight, stores the booth entry and fills the row's name, quality animation,
 * currency and item icons, price and quantity from the item table. Both of the row's buttons open
 * the details panel: they look up the backpack and details components in the scene and pass this
 * entry in stallBug mode.
 */
using System;
using WW;
using Coffee.UIEffects;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;
using StringsSys;

public class stallShopItemCon : MonoBehaviour
{
  public Button thisSelfButton;
  public Button goldIconButton;
  public Image chooseBackIcon;
  public Image goldIcon;
  public GameObject equioAnimator;
  public Text nameText;
  public Text sellingPriceNum;
  public Text goldNum;
  public Image moneyIcon;
  private stallBoothData itemIdCount;
  private void Start()
  {
    thisSelfButton.onClick.AddListener(thisSelfButtonInit);
    goldIconButton.onClick.AddListener(goldIconButtonInit);
  }
  public void init(stallBoothData itStallShop)
  {
    Log.log("初始化" + itStallShop.Id);
    setChooseBool(false);
    // The entry is kept for the button handlers, which open the details panel for it.
    itemIdCount = itStallShop;
    setMessage(itStallShop);
  }
  public void thisSelfButtonInit()
  {
    Log.log("点击只身按钮");
    setPackDetails();
  }
  public void goldIconButtonInit()
  {
    Log.log("显示物品详情" + itemIdCount);
    setPackDetails();
  }
  public void setPackDetails()
  {
    // FindObjectOfType searches the scene, and if no instance is found, that step is skipped.
    independCommonBackPack backPack = UnityEngine.Object.FindObjectOfType<independCommonBackPack>();
    if (backPack != null)
    {
      backPack.setPackDetailsParentBool(true);
    }
    cq_info_stditems packJson = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itemIdCount.StallPackData.DataID);
    packDetails commonBackPackDetails = UnityEngine.Object.FindObjectOfType<packDetails>();
    if (commonBackPackDetails != null)
    {
      // The booth entry is assigned directly, because init receives only the pack data, the item
      // row and the mode.
      commonBackPackDetails.myStallBoothData = itemIdCount;
      commonBackPackDetails.init(itemIdCount.StallPackData, packJson, propDetailsEnumType.stallBug);
    }
  }
  public void setChooseBool(bool isShow)
  {
    chooseBackIcon.gameObject.SetActive(false);
  }
  public void setMessage(stallBoothData itStallShap)
  {
    cq_info_stditems packJson = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itStallShap.StallPackData.DataID);
    nameText.text = packJson.Name;
    SpriteAnimator itEquipEquiomentIOSMaterialControl = equioAnimator.GetComponent<SpriteAnimator>();
    if (itEquipEquiomentIOSMaterialControl != null)
    {
      itEquipEquiomentIOSMaterialControl.Init(packJson.Quality);
    }
    // The currency icon's path is built from the entry's currency type after it is cast to
    // cqCurrency.
    moneyIcon.sprite = UtilPic.setUGUISprite("Texture/gongyong/" + CQGameSet.setGoldIconName((cqCurrency)itStallShap.CurrencyType));
    goldIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + packJson.Looks);
    // CurrencyNum is the asking price, and StallPackData.Num is the count of items in the entry.
    sellingPriceNum.text = itStallShap.CurrencyNum.ToString();
    goldNum.text = itStallShap.StallPackData.Num.ToString();
   
  }
}
