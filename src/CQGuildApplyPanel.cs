/*
 * Panel that lists requests to join the guild. Enabling it asks the server for the apply list, and
 * on success Init lays out one applyguild row per entry of CQGameVariable.getGuildApplyList. Init
 * reuses existing children before creating rows from the "applyguild" prefab. The accept button
 * sends the role ids gathered in roleAdd. The clear button asks the server to empty the list, then
 * clears the local copy and runs Init again. Each button plays sound 1 before acting.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQGuildApplyPanel : MonoSingleton<CQGuildApplyPanel>
{
    /// <summary>
    /// Role ids are sent as one string under "roleIds". After a successful accept it is replaced
    /// with an empty builder, so the next accept starts fresh.
    /// </summary>
    [HideInInspector]
    public StringBuilder roleAdd = new StringBuilder();
    public GameObject chengyuanParent;
    public Button quanbuBut;
    public Button clernBut;
    public Button closeBut;
    public GameObject applychengyuan;
    private GameObject tempChengyuan;
    public void Start()
    {
        quanbuBut.onClick.AddListener(QuanBuBUT);
        clernBut.onClick.AddListener(CleanBUT);
        closeBut.onClick.AddListener(CloseBUT);
    }
    public void OnEnable()
    {
        // The request is only sent when this object is itself active, not merely enabled through
        // its parents.
        if (this.gameObject.activeSelf)
        {
            getApplyGuild();
        }
        if (CQGameVariable.getSelfGuildRolePos() == "会长")
        {

        }
        else
        {

        }
    }
    public void QuanBuBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        agreeApplyJoin();
    }
    public void CloseBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        this.gameObject.SetActive(false);
    }
    public void CleanBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        cleanApplyList();
    }
    public void Init()
    {
        Log.error(CQGameVariable.getGuildApplyList.Count);
        // Enough rows already exist, so the first Count rows are filled and the rest hidden. For
        // example, 5 rows and 3 requests show rows 0 to 2 and hide rows 3 and 4. With 0 requests
        // every row is hidden, which is how a cleared list empties the panel.
        if (chengyuanParent.transform.childCount >= CQGameVariable.getGuildApplyList.Count)
        {
            // childCount advances together with i, so row i always receives entry i.
            int childCount = 0;
            
            for (int i = 0; i < CQGameVariable.getGuildApplyList.Count; i++)
            {
                chengyuanParent.transform.GetChild(childCount).gameObject.SetActive(true);
                chengyuanParent.transform.GetChild(childCount).GetComponent<applyguild>().Init(CQGameVariable.getGuildApplyList[i]);
                childCount++;
            }

            for (int i = CQGameVariable.getGuildApplyList.Count; i < chengyuanParent.transform.childCount; i++)
            {
                chengyuanParent.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        else
        {
            // Too few rows: either build all rows from scratch or top up the existing ones.
            if (chengyuanParent.transform.childCount == 0)
            {
                // No rows yet, so one row is created per request.
                for (int i = 0; i < CQGameVariable.getGuildApplyList.Count; i++)
                { 
                    tempChengyuan = GameAuxiliary.getPrefabUI_Guild("applyguild");
                    tempChengyuan.transform.SetParent(chengyuanParent.transform);
                    // Scale is reset to 1 after parenting so the new row keeps its prefab size
                    // under the list.
                    tempChengyuan.transform.localScale = new Vector3(1, 1, 1);
                    tempChengyuan.GetComponent<applyguild>().Init(CQGameVariable.getGuildApplyList[i]);
                } 
            }
            else
            {
                // Some rows exist but too few. For example, 2 rows and 5 requests refill rows 0
                // and 1, then create 3 new rows for entries 2 to 4.
                for (int i = 0; i < chengyuanParent.transform.childCount; i++)
                {
                    chengyuanParent.transform.GetChild(i).gameObject.SetActive(true);
                    chengyuanParent.transform.GetChild(i).GetComponent<applyguild>().Init(CQGameVariable.getGuildApplyList[i]);
                }

                for (int i = chengyuanParent.transform.childCount; i < CQGameVariable.getGuildApplyList.Count; i++)
                {
                    tempChengyuan = GameAuxiliary.getPrefabUI_Guild("applyguild");
                    tempChengyuan.transform.parent = chengyuanParent.transform;
                    tempChengyuan.transform.localScale = new Vector3(1, 1, 1);
                    tempChengyuan.GetComponent<applyguild>().Init(CQGameVariable.getGuildApplyList[i]);
                }
            } 
        }
    }
    //获取申请列表
    public void getApplyGuild()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.getApplyRole");
        GameAuxiliary.sendDataWait(jsonCommand, getApplyRole_BlackCall);
    }

    bool getApplyRole_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // Init reads CQGameVariable.getGuildApplyList at this point, so the rows show whatever
            // that list holds once the reply has been handled.
            this.Init();
            return true;
        }
        else
        {
            return false;
        }
    }
    //清除申请列表
    public void cleanApplyList()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.cleanApplyList");
        GameAuxiliary.sendDataWait(jsonCommand, cleanApplyList_BlackCall);
    }

    bool cleanApplyList_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The local list is cleared before Init, so the panel hides every row without another
            // request.
            CQGameVariable.getGuildApplyList.Clear();
            this.Init();
            return true;
        }
        else
        {
            return false;
        }
    }
    //同意申请
    public void agreeApplyJoin()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.agreeApplyJoin");
        // Whatever has been appended to roleAdd so far goes out unchanged; an empty builder sends
        // an empty string.
        jsonCommand.appendParam("roleIds",roleAdd.ToString());
        GameAuxiliary.sendDataWait(jsonCommand, agreeApplyJoin_BlackCall);
    }

    bool agreeApplyJoin_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            roleAdd = new StringBuilder();
            JsonReceiveData jsonData = (JsonReceiveData)data;
            
            return true;
        }
        else
        {
            return false;
        }
    }
}
