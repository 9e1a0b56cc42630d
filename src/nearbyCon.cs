/*
 * Fills the nearby-players list each time the object is enabled. It sends the id string from
 * BriraTroHelper.getFunJinRole with a "role.nearbyPlayerData" request. On a successful reply it
 * builds one row for each record in CQGameVariable.needPlayerData, reusing the rows pooled in
 * itemGameList by index.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;
public class nearbyCon : MonoBehaviour
{

    public List<GameObject> itemGameList;
    public GameObject itemParent;
    private void OnEnable()
    {
        setNeedPalyer();
    }
    public void setNeedPalyer()
    {
        string nearby_ = BriraTroHelper.getFunJinRole();
        Log.log("附近的人"+ nearby_);
        // An empty id string sends no request, so the rows already shown stay as they are.
        if (nearby_ != "")
        {
            JsonCommand jsonCommand = new JsonCommand("role.nearbyPlayerData");
            jsonCommand.appendParam("nearbyId", nearby_);
            GameAuxiliary.sendDataWait(jsonCommand,roleChatBrake);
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

    public void needPlayerInit()
    {
        // Hide every pooled row first, so rows beyond the new record count stay hidden.
        for (int i = 0; i < itemGameList.Count; i++)
        {
            itemGameList[i].SetActive(false);
        }
        int j = 0;
       
        foreach (privatePlayerData tempData in CQGameVariable.needPlayerData.Values)
        {
            GameObject tempGame = null;
            // Rows are reused by position, and a prefab is created and added only when records
            // outnumber the pool, so the pool grows but never shrinks.
            if (j < itemGameList.Count)
            {
                tempGame = itemGameList[j];
            }
            else
            {
                tempGame= GameAuxiliary.getPrefab("Global/ui/nearby/nearbyChengyuan");
                // Names start at 1000: a row created at j = 3 is named "1003".
                tempGame.name= (j+1000).ToString();
                itemGameList.Add(tempGame);
            }
            RectTransform itemP = itemParent.GetComponent<RectTransform>();
            tempGame.transform.SetParent(itemP);

            tempGame.gameObject.transform.localPosition = new Vector3(0f, 0, 0);
            tempGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
            tempGame.SetActive(true);
            nearbyChengyuanCon tempChar = tempGame.GetComponent<nearbyChengyuanCon>();
            if (tempChar != null)
            {
                tempChar.init(tempData);
            }
            j++;
        }
    }
   
}
