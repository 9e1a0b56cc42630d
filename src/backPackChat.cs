/*
 * Shows a backpack panel inside chat. Start first builds 80 empty slots, then asks the server for
 * all items. A successful reply rebuilds the list from CQGameVariable.PropDatas, sorts it by Id
 * and fills the slots in order. The slots must exist before the reply arrives, since setItemList
 * fills only slots already in itemGameList.
 */
using System;
using System.Collections.Generic;
using com.ab.pojo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WW;

public class backPackChat : MonoBehaviour
{
    public Button closeBack;
    public List<GameObject> itemGameList;
    public GameObject itemPar;
    public ScrollRect packScroll;
    public List<CQPackData> dataList = new List<CQPackData>();
    public GameObject packDetails;
    public Button finishing;
    public GameObject content;
    public Button carryShopButton;
    public Button carryWarehouseButton;

    // Use this for initialization
    void Start()
    {

        setItem();
        sendGetAllItem();

        closeBack.onClick.AddListener(buttonClose);
    }

    private void sendGetAllItem()
    {
        JsonCommand jd = new JsonCommand("role.getAllItem");
        Log.log("1111111111111111");
        GameAuxiliary.sendDataWait(jd, getAllItemhi);
    }

    /// <summary>
    /// Returns the request's success; on failure the slots keep what they showed before.
    /// </summary>
    public bool getAllItemhi(ReceiveData data)
    {
        Log.log("发送获取背包的数据");
        if (data.isSuccess())
        {
            Log.log("发送获取背包的数据");
            setItemList();
        }

        return data.isSuccess();
    }

    /// <summary>
    /// 背包的重新构建
    /// </summary>
    public void setItemList()
    {
        if (dataList != null)
        {
            dataList.Clear();
        }
        Log.log("当前背包总数" + CQGameVariable.PropDatas.Count);
        foreach (CQPackData itData in CQGameVariable.PropDatas.Values)
        {
            dataList.Add(itData);
        }

        // Bubble sort into ascending Id: each pass swaps neighbours that are out of order, so Ids
        // 5, 2, 9 become 2, 5, 9 after the first pass.
        for (int k = 0; k < dataList.Count; k++)
        {
            for (int j = 0; j < dataList.Count - 1; j++)
            {
                if (dataList[j].Id > dataList[j + 1].Id)
                {
                    CQPackData temp = dataList[j];
                    dataList[j] = dataList[j + 1];
                    dataList[j + 1] = temp;
                }
            }
        }

        // Holds at most 80 items; items past the created slots are not shown. Slots past the item
        // count stay as they are, so a shorter list leaves old data in them.
        for (int j = 0; j < dataList.Count && j < itemGameList.Count; j++)
        {
            var itProGrid = itemGameList[j].GetComponent<propGridItemChatCon>();
            if (itProGrid != null)
            {
                itProGrid.init(dataList[j]);
                itProGrid.setDataView(true);
            }

        }
    }

    /// <summary>
    /// 设置背包的格子
    /// </summary>
    private void setItem()
    {
        // Slots are named 1000 to 1079 and start with their data view off until setItemList fills
        // them.
        for (int i = 0; i < 80; i++)
        {
            GameObject cell = null;
            cell = GameAuxiliary.getPrefab("Global/ui/chat/propGridItemChat");
            cell.name = (i + 1000).ToString();
            itemGameList.Add(cell);
            RectTransform t = itemPar.GetComponent<RectTransform>();
            cell.transform.SetParent(t);
            cell.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            cell.gameObject.transform.localScale = new Vector3(1, 1, 1);
            var itProGrid = cell.GetComponent<propGridItemChatCon>();
            if (itProGrid != null)
            {
                itProGrid.setDataView(false);
            }
        }
    }

    /// <summary>
    /// 关闭背包
    /// </summary>
    public void buttonClose()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }
}
