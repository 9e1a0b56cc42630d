/*
 * Runs the invite panel, which has a nearby-players tab and a guild tab. Both fill one row per
 * candidate from the same item prefab, using growing pools of rows. Opening the panel always
 * selects the nearby tab. That tab asks the server about the nearby ids and builds its rows from
 * CQGameVariable.needPlayerData once the reply succeeds. The guild tab builds directly from
 * CQGameVariable.myCQGuildData. YaoQingBUT sends an invite for one role id and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class YaoQing : MonoBehaviour
{
    public Button guildBut;
    public Button fujinBut;
    public GameObject fujinGame;
    public GameObject guildGame;
    public Image fujinGameImage;
    public Image guildGameImage;
    public Button closeBut;
    public GameObject guildParent;
    public GameObject fujinParent;

    /// <summary>
    /// Pools of rows for the guild and nearby tabs. They only grow, and spare rows are hidden.
    /// </summary>
    public List<GameObject> guildItemList;
    public List<GameObject> fujignGameList;

    void Start()
    {
        fujinBut.onClick.AddListener(FuJinBUT);
        guildBut.onClick.AddListener(GuildBUT);
        closeBut.onClick.AddListener(CloseBUT);
    }

    public void OnEnable()
    {
        // Each time the panel is shown it resets to the nearby tab and asks for fresh nearby data.
        FuJinBUT();
    }

    public void CloseBUT()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Each tab button switches which list and which highlight image are visible, then rebuilds
    /// that list.
    /// </summary>
    public void GuildBUT()
    {
        fujinGame.SetActive(false);
        fujinGameImage.gameObject.SetActive(false);
        guildGame.SetActive(true);
        guildGameImage.gameObject.SetActive(true);
        guildButInit();
    }

    public void FuJinBUT()
    {
        fujinGame.SetActive(true);
        fujinGameImage.gameObject.SetActive(true);
        guildGame.SetActive(false);
        guildGameImage.gameObject.SetActive(false);
        fuJinBUTInit();
    }

    public void guildButInit()
    {
        // All pooled rows are hidden first, so rows left over from a longer earlier list do not
        // show.
        for (int i = 0; i < guildItemList.Count; i++)
        {
            guildItemList[i].SetActive(false);
        }
        int tempIndex = 0;
        if (CQGameVariable.myCQGuildData!=null && CQGameVariable.myCQGuildData.cqguildRoleList.Count!=0)
        {
            foreach (CQGuildRoleData _data in CQGameVariable.myCQGuildData.cqguildRoleList)
            {
                // The local player is skipped and tempIndex only advances for shown rows, so the
                // rows stay packed with no gaps.
                if (_data.RoleId != CQGameVariable._cqRoleBase.id)
                {
                    GameObject tempObj = null;
                    if (tempIndex < guildItemList.Count)
                    {
                        tempObj = guildItemList[tempIndex];
                    }
                    else
                    {
                        tempObj = GameAuxiliary.getPrefab("Global/ui/zudui/zuiduyaoqingItem");
                        guildItemList.Add(tempObj);
                    }

                    tempObj.SetActive(true);
                    // Parent, scale and position are set again even for pooled rows, because a
                    // newly created prefab arrives with its own transform.
                    tempObj.transform.SetParent(guildParent.GetComponent<RectTransform>());

                    tempObj.transform.localScale = new Vector3(1f, 1f, 1f);
                    tempObj.transform.localPosition = new Vector3(0, 0, 0);
                    zuiduyaoqingItemCon cxch = tempObj.GetComponent<zuiduyaoqingItemCon>();
                    if (cxch != null)
                    {
                        cxch.init(_data.RoleId, _data.Name_, _data.Job, _data.Level, _data.Ce);
                    }
                    tempIndex++;
                }
            }
        }
    }

    public void fuJinBUTInit()
    {
        string ids = BriraTroHelper.getFunJinRole();
        Log.log("附近的人" + ids);
        // With no nearby ids no request is sent, and the rows from the last successful request
        // stay as they were.
        if (ids != "")
        {
            JsonCommand cmd = new JsonCommand("role.nearbyPlayerData");
            cmd.appendParam("nearbyId", ids);
            GameAuxiliary.sendDataWait(cmd, roleChatBrake);
        }
    }

    //获取roleChat 收到结果的时候的毁掉
    public bool roleChatBrake(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("附近的人");
            setNeedPalyer();
        }
        return data.isSuccess();
    }
    /// <summary>
    /// Uses the same pooling and self-skip as guildButInit, but reads the fields of
    /// privatePlayerData instead.
    /// </summary>
    public void setNeedPalyer()
    {
        for (int i = 0; i < fujignGameList.Count; i++)
        {
            fujignGameList[i].SetActive(false);
        }
        int tempIndex = 0;
        foreach (privatePlayerData _needData in CQGameVariable.needPlayerData.Values)
        {
            if (_needData.Id != CQGameVariable._cqRoleBase.id)
            {
                GameObject tempObj = null;
                if (tempIndex < fujignGameList.Count)
                {
                    tempObj = fujignGameList[tempIndex];
                }
                else
                {
                    tempObj = GameAuxiliary.getPrefab("Global/ui/zudui/zuiduyaoqingItem");
                    fujignGameList.Add(tempObj);
                }

                tempObj.SetActive(true);
                tempObj.transform.SetParent(fujinParent.GetComponent<RectTransform>());

                tempObj.transform.localScale = new Vector3(1f, 1f, 1f);
                tempObj.transform.localPosition = new Vector3(0, 0, 0);
                zuiduyaoqingItemCon cxch = tempObj.GetComponent<zuiduyaoqingItemCon>();
                if (cxch != null)
                {
                    cxch.init(_needData.Id, _needData.Name, _needData.JobId, _needData.Level, _needData.Power);
                }
                tempIndex++;
            }
        }
    }


    /// <summary>
    /// Closes the panel straight after sending, without waiting for the server's reply.
    /// </summary>
    public void YaoQingBUT(int id)
    {
        invitaTeam(id);
        this.gameObject.SetActive(false);
    }

    public void invitaTeam(int id)
    {
        JsonCommand cmd = new JsonCommand("team.invitaTeam");
        cmd.appendParam("invitaRoleId", id);
        GameAuxiliary.sendDataWait(cmd, invitaTeam_BlackCall);
    }
    private bool invitaTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.error("收到毁掉 ");
            return true;
        }
        else
        {
            return false;
        }
    }



}
