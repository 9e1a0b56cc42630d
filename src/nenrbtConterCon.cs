/*
 * Lists nearby players whenever the panel is enabled. It fetches an id string from
 * BriraTroHelper.getFunJinRole. If the string is non-empty, it sends a role.nearbyPlayerData
 * request with that string as nearbyId. On success, the callback rebuilds the list from
 * CQGameVariable.needPlayerData, using pooled item objects and creating new ones when the pool
 * runs short.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using WW.UI;
using WW;
using System.Linq;

public class nenrbtConterCon : MonoBehaviour
{
    public List<GameObject> liaotianAllList;
    public GameObject itPrivetCont;

    void Start()
    {
    }

    void OnEnable()
    {

        sendFujing();
    }

    public void sendFujing()
    {
        string nowUInearbyIdStr = BriraTroHelper.getFunJinRole();
        Log.log("附近的人" + nowUInearbyIdStr);
        // An empty id string sends nothing, so the previously shown items stay as they were.
        if (nowUInearbyIdStr != "")
        {
            JsonCommand sendJC = new JsonCommand("role.nearbyPlayerData");
            sendJC.appendParam("nearbyId", nowUInearbyIdStr);
            GameAuxiliary.sendDataWait(sendJC, roleChatBrake);
        }
    }

    /// <summary>
    /// Callback for sendDataWait. It refreshes the list only on success and returns the success
    /// flag to the caller.
    /// </summary>
    public bool roleChatBrake(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("附近的人");

            this.setItem();
        }

        return data.isSuccess();
    }

    public void setItem()
    {
        // Hides every pooled item first; items past the current player count stay hidden after the
        // loop.
        int i = 0;
        for (i = 0; i < liaotianAllList.Count; i++)
        {
            liaotianAllList[i].SetActive(false);
        }
        i = 0;
        foreach (privatePlayerData playerData in CQGameVariable.needPlayerData.Values)
        {
            GameObject itemObj = null;

            // Reuses the pooled object at this index, or appends a new prefab when the index runs
            // past the pool.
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


            // Reparent and reset the transform so new prefabs lay out the same way as reused
            // items.
            RectTransform mapListContent = this.itPrivetCont.GetComponent<RectTransform>();
            itemObj.transform.SetParent(mapListContent);
            itemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            itemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);

            addPlayerItemCon itemCon = itemObj.GetComponent<addPlayerItemCon>();
            if (itemCon != null)
            {
                itemCon.init(playerData);
            }

        }
    }

}
