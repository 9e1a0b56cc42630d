/*
 * Fills the nearby-players panel. When the panel is enabled it asks BriraTroHelper.getFunJinRole
 * for a roles string and, if that string is not empty, sends role.nearbyPlayerData with it. On
 * success, needPlayerInit lays out one fujingrenjiaoyiCon row per entry in
 * CQGameVariable.needPlayerData. Rows are pooled in fujirenGameList: all are hidden first, then
 * reused in order, and new rows come from GameAuxiliary.getPrefab only when there are more players
 * than pooled rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class fujinrenCon : MonoBehaviour
{
    public List<GameObject> fujirenGameList;

    public GameObject itSingParent;
    void OnEnable()
    {
        setNeedPalyer();
    }

    public void needPlayerInit()
    {
        // Hiding every row first keeps extra rows hidden. For example, 5 pooled rows and 3 players
        // leave rows 3 and 4 hidden.
        for (int i = 0; i < fujirenGameList.Count; i++)
        {
            fujirenGameList[i].SetActive(false);
        }

        int index = 0;
        foreach (privatePlayerData item in CQGameVariable.needPlayerData.Values)
        {
            GameObject gameItem = null;
            if (index < fujirenGameList.Count)
            {
                gameItem = fujirenGameList[index];
            }
            else
            {
                // New rows are added to the pool and never removed, so the pool only grows.
                gameItem = GameAuxiliary.getPrefab("Global/ui/friend/fujingrenjiaoyi");
                fujirenGameList.Add(gameItem);
            }
            index++;
            gameItem.SetActive(true);
            RectTransform parent = itSingParent.GetComponent<RectTransform>();
            // Parent and scale are set on every pass, so reused and new rows alike sit under
            // itSingParent at unit scale.
            gameItem.transform.SetParent(parent);
            gameItem.transform.localScale = new Vector3(1f, 1f, 1f);

            fujingrenjiaoyiCon _fujingrenjiaoyiCon = gameItem.GetComponent<fujingrenjiaoyiCon>();
            if (_fujingrenjiaoyiCon != null)
            {
                _fujingrenjiaoyiCon.init(item);
            }
        }
    }

    public void setNeedPalyer()
    {
        string roles = BriraTroHelper.getFunJinRole();
        Log.log("附近的人" + roles);
        // An empty roles string sends no request and leaves the rows from the last fill as they
        // were.
        if (roles != "")
        {
            JsonCommand cmdUpdateInfo = new JsonCommand("role.nearbyPlayerData");
            cmdUpdateInfo.appendParam("nearbyId", roles);
            GameAuxiliary.sendDataWait(cmdUpdateInfo, roleChatBrake);
        }
    }

    public bool roleChatBrake(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("附近的人");
            needPlayerInit();
        }
        return data.isSuccess();
    }
}
