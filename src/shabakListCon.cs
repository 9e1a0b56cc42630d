/*
 * Shows the city's guild ranking. Each time the object is enabled, it writes the attack time
 * window and asks the server for shabaAttackList. A successful reply rebuilds the rows from
 * CQGameVariable.myCityInfoData.MyInfoGuildDataList. Rows come from a pool that grows by
 * instantiating the list item prefab when it runs short.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 沙巴排行榜
/// </summary>
public class shabakListCon : MonoBehaviour
{
    public GameObject shabakListItemParent;
    public List<GameObject> shabakListItemList = new List<GameObject>();
    /// <summary>
    /// 开始时间
    /// </summary>
    public Text openTimeText;
    public void OnEnable()
    {
        init();
    }
    private void init()
    {
        WW.cq_info_city itdata = WW.GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id);
        openTimeText.text = "每日" + itdata.AttackBegin + "-" + itdata.AttackEnd;
        openTimeText.color = WW.GameColor.getColor(WW.colorType.Green);
        sendShabaAttackList();
    }

    public void setItemList()
    {
        // All pooled rows are hidden first, so rows beyond the current count stay hidden.
        for (int i = 0; i < shabakListItemList.Count; i++)
        {
            shabakListItemList[i].SetActive(false);
        }
        int pimijg = 0;
        // Rows follow the dictionary's enumeration order with no sorting here, and the value shown
        // in the rank column is temp.Total.
        foreach (WW.cityInfoGuildData temp in CQGameVariable.myCityInfoData.MyInfoGuildDataList.Values)
        {
            GameObject itemBut = null;
            if (pimijg < shabakListItemList.Count)
            {
                itemBut = shabakListItemList[pimijg];
            }
            else
            {
                itemBut = GameAuxiliary.getPrefab("Global/ui/shabak/shabakListItem");
                shabakListItemList.Add(itemBut);
            }
            pimijg++;
            itemBut.SetActive(true);
            RectTransform grid = shabakListItemParent.GetComponent<RectTransform>();
            itemBut.transform.SetParent(grid);
            // Only scale is reset after SetParent; the local position is kept as it is.
            itemBut.transform.localScale = new Vector3(1, 1, 1);
            shabakListItemCon isCon = itemBut.GetComponent<shabakListItemCon>();
            if (isCon != null)
            {
                isCon.init(temp.Total,temp.GuildName, temp.DeaconName, temp.Count);
            }
        }
    }
    /// <summary>
    /// 申请排行榜
    /// </summary>
    public void sendShabaAttackList()
    {
        GameAuxiliary.sendDataWait(new WW.JsonCommand("acti.shabaAttackList"), shabaAttackList_call);
    }
    public bool shabaAttackList_call(ReceiveData data)
    {
        if (data.isSuccess())
        {
            setItemList();
        }
        return data.isSuccess();
    }
}
