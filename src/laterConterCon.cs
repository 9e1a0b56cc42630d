/*
 * Fills a content container with one player entry per value in CQGameVariable.privateDataList. It
 * reuses pooled item objects by index and creates new ones from a prefab when the pool runs short.
 * When the dictionary holds more than 20 entries, the first 20 are skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using WW.UI;

public class laterConterCon : MonoBehaviour
{
    public List<GameObject> liaotianAllList;
    public GameObject itGuildCont;

    void Start()
    {
    }

    void OnEnable()
    {
        setItem();
    }

    public void setItem()
    {
        // Hide every pooled item first, so slots not reused in this pass stay hidden.
        int i = 0;
        for (i = 0; i < liaotianAllList.Count; i++)
        {
            liaotianAllList[i].SetActive(false);
        }
        i = 0;
        int addGet = 0;

        // addGet is the first index to show, and i counts every entry visited. With 25 entries,
        // addGet starts at 20, so entries 0–19 only bump i. From index 20 on, i and addGet advance
        // together, and the last 5 entries are shown. With 20 or fewer entries, addGet starts at 0
        // and every entry is shown.
        if (CQGameVariable.privateDataList.Count > 20)
        {
            addGet = 20;
        }

        foreach (WW.privatePlayerData playerData in CQGameVariable.privateDataList.Values)
        {


            if (addGet == i)
            {

                GameObject itemObj = null;
                // Reuse the pooled object at this index if one exists; otherwise append a freshly
                // loaded prefab.
                if (i < liaotianAllList.Count)
                {
                    itemObj = liaotianAllList[i];
                }
                else
                {
                    itemObj = GameAuxiliary.getPrefab("Global/ui/chat/addPlayerItem");
                    liaotianAllList.Add(itemObj);
                }


                itemObj.SetActive(true);
                i += 1;

                // Reparent and reset position and scale so a new prefab lays out like the reused
                // items inside the container.
                RectTransform mapListContent = this.itGuildCont.GetComponent<RectTransform>();
                itemObj.transform.SetParent(mapListContent);
                itemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                itemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);

                addPlayerItemCon itemCon = itemObj.GetComponent<addPlayerItemCon>();
                if (itemCon != null)
                {
                    itemCon.init(playerData);
                }

                addGet++;
            }
            else
            {
                i++;
            }



        }
    }
}
