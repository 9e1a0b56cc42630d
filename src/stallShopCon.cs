/*
 * Shows another player's stall as a shop panel and sends purchases from it. init stores the
 * stall's role data and asks the server for the stall's contents; when that request succeeds, the
 * callback calls setShopItem. setShopItem reads the cached stall message for that role id from
 * CQGameVariable.stallMessageDataList and fills one pooled row per booth entry. A row's selection
 * reaches bugItemParameter, and the buy button then sends a purchase for that booth entry. refresh
 * requests the contents again only when the notice names the stall this panel is showing.
 */
using System;
using System.Collections.Generic;
using WW;
using Coffee.UIEffects;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;
using StringsSys;


public class stallShopCon : MonoBehaviour
{
  public List<GameObject> itShopItemList;
  public GameObject itSingShopParent;
  public Button buyButton;
  public int buyId;
  public Button closeButton;
  public Text nameText;
  public Image detailsicon;
  public Text detaailsname;
  public Text dattailsDesc;
  public GameObject xiangqingDetails;
  public Button closeDetailsButton;
  private roleStallData myStallData;
  private stallBoothData buyStallData;
  public Dictionary<int,stallBoothData> stallShopList = new Dictionary<int,stallBoothData>();
  private void Start()
  {
    buyButton.onClick.AddListener(buyButtonInit);
    closeDetailsButton.onClick.AddListener(closeDetailsButtonInit);
    closeButton.onClick.AddListener(closeButtonInit);
  }

  /// <summary>
  /// myStallData is stored before the request goes out, because setShopItem, refresh and
  /// sendBuyStallItem all read its RoleId.
  /// </summary>
  public void init(roleStallData itStallData)
  {
    myStallData = itStallData;
    sendStallMessage(itStallData.RoleId);
  }
  public void setShopItem()
  {
    Log.log("id" + myStallData.RoleId);
    // The indexer throws if there is no entry for this role id, so this relies on the entry being
    // present once the stall message request has succeeded.
    stallMessageData nowStallMessageData = CQGameVariable.stallMessageDataList[myStallData.RoleId];
    Log.log(nowStallMessageData.itStallData.RoleId);

    nameText.text = nowStallMessageData.itStallData.Name + "的摆摊";
    buyId = 0;
    // Every pooled row is hidden first, so leftover rows stay hidden; for example, with 5 pooled
    // rows and 3 booth entries, rows 3 and 4 stay inactive.
    for (int i = 0; i < itShopItemList.Count; i++)
    {
      itShopItemList[i].SetActive(false);
    }
    int num = 0;
    foreach(stallBoothData itStallData in nowStallMessageData.stallMessageDataList.Values)
    {
      Log.log("商品" + itStallData.Id + itStallData.CurrencyType);
      Log.log("生成所有摆摊商品");
      GameObject itGameObject = null;
      // Rows are reused by index, and a new prefab instance is added to the pool only after the
      // pool runs out, so later refreshes reuse it.
      if (num < itShopItemList.Count)
      {
        itGameObject=itShopItemList[num];
      }
      else
      {
        itGameObject = GameAuxiliary.getPrefab("Global/ui/stall/stallShopItem");
        itShopItemList.Add(itGameObject);
      }
      num++;
      itGameObject.SetActive(true);
      // Each row is parented under itSingShopParent and reset to unit scale at the local origin
      // before its anchors, pivot and position are set.
      RectTransform uiTransTitle = itSingShopParent.GetComponent<RectTransform>();
      itGameObject.transform.SetParent(uiTransTitle);
      itGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
      itGameObject.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
      RectTransform stallShopItemRectTransform = itGameObject.GetComponent<RectTransform>();
      stallShopItemRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0f, 0f);
      stallShopItemRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0f, 0f);
      stallShopItemRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0f, 0f);
      stallShopItemRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0f, 0f);
      stallShopItemRectTransform.anchorMin = new Vector2(0, 0);
      stallShopItemRectTransform.anchorMax = new Vector2(1, 1);
      stallShopItemRectTransform.anchoredPosition = new Vector3(0, 0, 0);
      stallShopItemRectTransform.localScale = new Vector3(1, 1, 1);
      stallShopItemRectTransform.pivot = new Vector2(0.5f, 0.5f);
      // A row without a stallShopItemCon component is still shown but not filled with data.
      stallShopItemCon itStallShopItemCon = itGameObject.GetComponent<stallShopItemCon>();
      if (itStallShopItemCon != null)
      {
        itStallShopItemCon.init(itStallData);
      }
    }
  }
  /// <summary>
  /// The stored entry is used both by the buy button and by the details panel.
  /// </summary>
  public void bugItemParameter(stallBoothData itStallData)
  {
    buyStallData = itStallData;
  }
  public void buyButtonInit()
  {
    Log.log("购买");
    // buyStallData stays null until an entry is passed in, and in that case a tip asks the player
    // to choose an item.
    if (buyStallData != null)
    {
      Log.log("要购买的id");
      sendBuyStallItem(buyStallData);
    }
    else
    {
      UGUIUtilTips.showTips("选择购买物品",true);
    }
  }
  public void closeDetailsButtonInit()
  {
    //详细界面状态为隐藏
    buyDetailsBool(false);
  }
  /// <summary>
  /// Showing the panel fills it from buyStallData, so an entry must already be selected.
  /// </summary>
  public void buyDetailsBool(bool isShow)
  {
    xiangqingDetails.SetActive(isShow);
    if (isShow)
    {
      
      setDetailsInit(buyStallData);
    }
  }
  public void closeButtonInit()
  {
    if (gameObject != null)
    {
      gameObject.SetActive(false);
    }
  }
  public void setDetailsInit(stallBoothData itStallShap)
  {
    // The item's name and description come from the item table row found by the booth entry's
    // DataID.
    cq_info_stditems packJson = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itStallShap.StallPackData.DataID);
    detaailsname.text = packJson.Name;
    dattailsDesc.text = packJson.Descr;
  }
  public void refresh(int id)
  {
    // Notices for other stalls are ignored.
    if (id == myStallData.RoleId)
    {
      sendStallMessage(id);
    }
  }
  public void sendStallMessage(int id)
  {
    JsonCommand jsonCommand = new JsonCommand("item.stallMessage");
    jsonCommand.appendParam("id", id);
    // sendDataWait calls sendStallMessageBreak with the response, and that callback rebuilds the
    // rows.
    GameAuxiliary.sendDataWait(jsonCommand, sendStallMessageBreak);
  }
  public bool sendStallMessageBreak(ReceiveData receiveData)
  {
    if (receiveData.isSuccess())
    {
      Log.log("111111111111111111111111111");
      setShopItem();
    }
    return receiveData.isSuccess();
  }
  public void sendBuyStallItem(stallBoothData itBoothData)
  {
    JsonCommand jsonCommand = new JsonCommand("item.buyStallItem");
    // The stall owner's role id and the booth entry id together identify the item to buy.
    jsonCommand.appendParam("id", myStallData.RoleId);
    jsonCommand.appendParam("itemId", itBoothData.Id);
    GameAuxiliary.sendDataWait(jsonCommand, sendBuyStallItemBreak);
  }
  public bool sendBuyStallItemBreak(ReceiveData receiveData)
  {
    // This only reports success to the sender; the item rows are not rebuilt here.
    return receiveData.isSuccess();
  }
}
