/*
 * Fills a grid of 16 item slots with equipment from CQGameVariable.CqEquipsList, filtered by an
 * upgrade-type number. pagingPack builds the slots from a prefab on its first call. On every call
 * it hides all slots, scrolls back to the top, then walks the equipment list and shows matching
 * pieces in order until the slots run out. The slot list is kept between calls, so later calls
 * reuse the same objects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.EventSystems;
using WW;

public class equipUpShowBackPack : MonoBehaviour
{
    public List<GameObject> pagingItemList_1;      //装备
    public ScrollRect myScroll;
    public GameObject pagingParent;


    private void OnEnable()
    {
   
    }



    /// <summary>
    /// qinaghuaType picks the filter: 1 to 3 show every piece except StdMode 109 and 110, 4 shows
    /// only StdMode 100, and 5 shows only StdMode 104. Any other value leaves every slot hidden.
    /// </summary>
    public void pagingPack(int qinaghuaType)
    {
        if (pagingItemList_1.Count == 0)
        {
            for (int i = 0; i < 16; i++)
            {
                GameObject packGoods = null;
                packGoods = GameAuxiliary.getPrefab("Global/ui/deal/propDalitem");
                packGoods.name = (i + 1000).ToString();
                pagingItemList_1.Add(packGoods);
                RectTransform pagingParentrect = pagingParent.GetComponent<RectTransform>();
                packGoods.transform.SetParent(pagingParentrect);
                packGoods.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                packGoods.gameObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }

        // Hide every slot first, so items from an earlier, wider filter do not stay on screen when
        // the new filter matches fewer items.
        for (int i = 0; i < pagingItemList_1.Count; i++)
        {
            propDalitemCon packGoodsCon = pagingItemList_1[i].GetComponent<propDalitemCon>();
            if (packGoodsCon != null)
            {
                packGoodsCon.setDataView(false);
            }
        }
        if (myScroll != null)
        {
            myScroll.content.localPosition = Vector2.zero;
        }

        Log.log("parfabCount++;" + qinaghuaType);
        int parfabCount = 0;
        foreach (CQPackData data in CQGameVariable.CqEquipsList.Values)
        {
            // Matches past the sixteenth are dropped. For example, with 20 matching pieces, slots
            // 0 to 15 take the first 16 and the loop stops.
            if (parfabCount >= pagingItemList_1.Count)
            {
                break;
            }
            if (qinaghuaType == 1 || qinaghuaType == 2 || qinaghuaType == 3)
            {
                if (data.InfoData.StdMode != 109 && data.InfoData.StdMode != 110 && data.InfoData.StdMode != 110)
                {
                    propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                    if (packGoodsCon != null)
                    {
                        packGoodsCon.setDataView(true);
                        packGoodsCon.init(data, propDetailsEnumType.euipUpPack);
                    }
                    // The counter advances even when the slot lacks a propDalitemCon, so such a
                    // slot stays blank instead of taking the next item.
                    parfabCount++;
                }
            }
            else if (qinaghuaType == 4)
            {
                if (data.InfoData.StdMode == 100)
                {
                    Log.log(data.InfoData.StdMode);
                    propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                    if (packGoodsCon != null)
                    {
                        packGoodsCon.setDataView(true);
                        packGoodsCon.init(data, propDetailsEnumType.euipUpPack);
                    }
                    parfabCount++;
                }
            }
            else if (qinaghuaType == 5)
            {
                if (data.InfoData.StdMode == 104)
                {
                    propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                    if (packGoodsCon != null)
                    {
                        packGoodsCon.setDataView(true);
                        packGoodsCon.init(data, propDetailsEnumType.euipUpPack);
                    }
                    parfabCount++;
                }
            }
        }
    }
}
