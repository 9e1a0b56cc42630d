/*
 * Drives a backpack grid. Start builds 80 slot objects from the propGridItem prefab under itemPar
 * and hooks up three buttons. Each OnEnable first resets the scroll size and position and hides
 * every slot's data, then sends role.getAllItem. On success, the callback rebuilds dataList from
 * CQGameVariable.PropDatas, leaves out items whose Id is a key in stallBoothDataList, sorts by Id
 * and fills the slots in order. The pack and warehouse flags are passed to an attributeCon found
 * in the scene at runtime.
 */
using WW;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 背包，包裹界面，主脚本
/// 包括道具区域
/// 
/// </summary>
public class backPackView : MonoBehaviour
{
    //表示随身背包中奖素有道具传来的集合
    public List<CQPackData> dataList = new List<CQPackData>();


    //存放道具的格子的列表
    public List<GameObject> itemGameList;

    //放置道具格子的父接口
    public GameObject itemPar;


    /// <summary>
    /// 拖拽道具，反解量，取决于滑动条的最终的位移量
    /// </summary>
    public ScrollRect packScroll;

    /// <summary>
    /// 管理道具详情的总父物体
    /// </summary>
    public GameObject packDetails;


    /// <summary>
    /// 置灰，完成，点击完成是要做的事情
    /// </summary>
    public Button finishing;

    public GameObject content;

    /// <summary>
    /// In Unity, OnEnable runs before Start on the first activation. setItemList only fills slots
    /// that already exist in itemGameList when the reply arrives.
    /// </summary>
    private void OnEnable()
    {
        scrollRes();
        sendGetAllItem();
    }
    //购物按钮

    public Button carryShopButton;
    //仓库按钮

    public Button carryWarehouseButton;
    // Use this for initialization
    void Start()
    {

        // Listeners are added once here. setItem then creates the slots that scrollRes and
        // setItemList work on.
        finishing.onClick.AddListener(finishingInit);
        carryShopButton.onClick.AddListener(carryShop);
        carryWarehouseButton.onClick.AddListener(carryWarehouse);
        setItem();
    }


    /// <summary>
    /// 排序背包数据
    /// </summary>
    public void setItemList()
    {
        // The list is cleared and refilled on each successful reply, so repeated replies don't
        // stack duplicate entries.
        if (dataList != null)
        {
            dataList.Clear();
        }
        Log.log("当前背包总数" + CQGameVariable.PropDatas.Count);
        foreach (var it in CQGameVariable.PropDatas.Values)
        {
            // Items whose Id is a key in stallBoothDataList are left out of the bag view.
            if (CQGameVariable.stallBoothDataList.ContainsKey(it.Id) == false)
            {
                dataList.Add(it);
            }
        }
        // Bubble sort by ascending Id. For example, Ids 7, 3, 5 become 3, 5, 7 by swapping
        // adjacent out-of-order pairs. It always runs Count passes, and equal Ids are never
        // swapped, so their order is kept.
        for (int i = 0; i < dataList.Count; i++)
        {
            for (int j = 0; j < dataList.Count - 1; j++)
            {
                if (dataList[j].Id > dataList[j + 1].Id)
                {
                    var it = dataList[j];
                    dataList[j] = dataList[j + 1];
                    dataList[j + 1] = it;
                }
            }
        }
        // Slot i gets the i-th sorted item. Items beyond the number of created slots are not
        // shown.
        for (int i = 0; i < dataList.Count; i++)
        {
            if (itemGameList != null && i < itemGameList.Count)
            {
                propGridItemCon itCon = itemGameList[i].GetComponent<propGridItemCon>();
                if (itCon != null)
                {
                    itCon.init(dataList[i]);
                    // Only slots with an item are switched to show data. Slots past dataList.Count
                    // keep the hidden state that scrollRes gave them on enable.
                    itCon.setDataView(true);
                }
            }

        }
    }
    /// <summary>
    /// 通过要显示的道具个数和道具id来确定行数
    /// </summary>
    /// <param name="count"></param>
    /// <param name="it"></param>
    void setListCount(int count, CQPackData it, int upNum)
    {
        float itCount = Mathf.Ceil(count / upNum);
        for (int i = 0; i < itCount; i++)
        {
            if (i == itCount - 1)
            {
                int num = it.Num;
            }
        }
    }

    /// <summary>
    ///  背包滑动数据恢复
    /// </summary>
    public void scrollRes()
    {
        // Puts the content rect back to a fixed size and anchored position and sets itemPar's
        // height, so each opening starts from the same scroll place.
        RectTransform itContent = content.GetComponent<RectTransform>();
        if (itContent != null)
        {
            itContent.sizeDelta = new Vector2(460,1440);
            itContent.anchoredPosition = new Vector3(-235,0,0);
        }
        itemPar.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 1680);
        itemPar.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 1680);
        Log.log(itemPar.gameObject.GetComponent<RectTransform>().sizeDelta);
        // FindObjectOfType searches the scene on every call. The pack flag is only cleared if an
        // attributeCon exists.
        attributeCon itatt = FindObjectOfType<attributeCon>();
        if (itatt != null)
        {
            itatt.setBoolPack(false);
        }
        
        // Hides the data of every slot. setItemList shows the filled ones again once the item
        // reply succeeds.
        for (int i = 0; i < itemGameList.Count; i++)
        {
            propGridItemCon itProp = itemGameList[i].GetComponent<propGridItemCon>();
            if (itProp != null)
            {
                itProp.setDataView(false);
            }
        }
    }
    //发送获取道具
    void sendGetAllItem()
    {
        JsonCommand cmd = new JsonCommand("role.getAllItem");
        WW.Log.log("1111111111111111");
        // Registers getAllItemhi as the reply handler. The grid is filled only from that callback,
        // not here.
        GameAuxiliary.sendDataWait(cmd, getAllItemhi);
    }
    /// <summary>
    /// Returns the reply's success flag to the sender. setItemList reads the shared PropDatas
    /// dictionary rather than the reply, so it depends on that dictionary being current when this
    /// runs.
    /// </summary>
    public bool getAllItemhi(ReceiveData data)
    {

        if (data.isSuccess())
        {
            Log.log("发送获取背包的数据");
            setItemList();
        }
        return data.isSuccess();
    }
    //生成道具，并植入数据
    void setItem()
    {
        // Creates 80 slots named 1000 to 1079 from i + 1000. Position and scale are reset after
        // SetParent so each slot sits at the parent's origin at unit scale. Its data stays hidden
        // until filled.
        for (int i = 0; i < 80; i++)
        {
            GameObject itGame = null;
            itGame = GameAuxiliary.getPrefab("Global/ui/propGridItem");
            itGame.name = (i + 1000).ToString();
            itemGameList.Add(itGame);
            RectTransform itPar = itemPar.GetComponent<RectTransform>();
            itGame.transform.SetParent(itPar);
            itGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
            propGridItemCon itPropCon = itGame.GetComponent<propGridItemCon>();
            if (itPropCon != null)
            {
                itPropCon.setDataView(false);
            }
        }
    }

    /// <summary>
    /// 打开随身商店操作
    /// </summary>
    public void carryShop()
    {
        Log.log("随身商店");
    }
    /// <summary>
    /// 打开随身仓库操作
    /// </summary>
    public void carryWarehouse()
    {
        Log.log("随身仓库");
        // Opening the warehouse only sets attributeCon's flag. Nothing happens if no attributeCon
        // is in the scene.
        attributeCon itAbb = FindObjectOfType<attributeCon>();
        if (itAbb != null)//点击随身仓库
        {
            itAbb.setWarehouse(true);
        }
    }
    //置灰，完成按钮，点击出发的事情
    public void finishingInit()
    {

    }

    /// <summary>
    /// 设置背包详情界面
    /// </summary>
    /// <param name="isShow"></param>
    public void setPackDetails(bool isShow)
    {
        // Shows or hides the whole item-details parent object.
        packDetails.SetActive(isShow);
    }
}
