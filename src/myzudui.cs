/*
 * Shows the player's own team with up to five member slots, along with its team actions. OnEnable
 * and isDuiWu switch between the team and no-team layouts based on CQGameVariable.myDuiWu, and ask
 * the ZuDui controller for the team list when there is a team. InitPanle then draws the slots from
 * myDuiWu and sets the leader-only public and private toggles on the ZuDui singleton. Leaving
 * sends team.leaveTeam and, on success, clears myDuiWu and redraws every slot as empty. Each slot
 * has an empty state whose button opens ZuDui's invite view, and a filled state with name, level
 * and job images.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class MyZuDui : MonoBehaviour
{
    public Button leaveBut;
    public Button applyListBut;
    public Button shotBut;
    public Button foundGuildButton;
    public GameObject myzudui;
    public GameObject[] gameObjRole;
    public GameObject shenQingListObj;
    void Start()
    {
        leaveBut.onClick.AddListener(LeaveBUY);
        shotBut.onClick.AddListener(shotBUY);
        if(foundGuildButton!=null)
        foundGuildButton.onClick.AddListener(foundGuildButtonInit);


        // Child 0 of each slot is its empty state, so this invite button is visible only while the
        // slot has no member.
        for (int i = 0; i < gameObjRole.Length; i++)
        {
            //添加监听
            gameObjRole[i].transform.GetChild(0).GetComponent<Button>().onClick.AddListener(MonoSingleton<ZuDui>.Instance.ShowYaoQing);
        }
    }

    void OnEnable()
    {
        shotBut.gameObject.SetActive(false);
        isDuiWu();
    }

    /// <summary>
    /// With a team, shows the team view and the leave button, hides the create-team button and
    /// requests the team list. Without a team it does the reverse.
    /// </summary>
    public void isDuiWu()
    {

        if (CQGameVariable.myDuiWu != null)
        {
            myzudui.SetActive(true);
            ZuDui _zuduiCon = FindObjectOfType<ZuDui>();
            if (_zuduiCon != null)
            {
                _zuduiCon.getMyTeamList();
            }

            leaveBut.gameObject.SetActive(true);
            // foundGuildButton is optional, as in Start.
            if (foundGuildButton != null)
            foundGuildButton.gameObject.SetActive(false);
        }
        else
        {
            myzudui.SetActive(false);
            leaveBut.gameObject.SetActive(false);
            if (foundGuildButton != null)
            foundGuildButton.gameObject.SetActive(true);
        }
    
    }


    public void foundGuildButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        ZuDui _zuduiCon = FindObjectOfType<ZuDui>();
        if (_zuduiCon != null)
        {
            _zuduiCon.makeTeam();
        }

    }

    /// <summary>
    /// Draws the slots from CQGameVariable.myDuiWu. gameObjRole needs at least five entries, and at
    /// least as many as the member count, because slots are indexed up to 4 and up to Count - 1.
    /// With three members sorted by Pos, slots 0 to 2 are filled and slots 3 and 4 are shown empty.
    /// </summary>
    public void InitPanle()
    {
        MonoSingleton<XiaoZuDui>.Instance.InitPanel();
        if (CQGameVariable.myDuiWu != null)
        {
            Log.error(CQGameVariable.myDuiWu.duiwuListRole.Count);
            if (CQGameVariable.myDuiWu.duiwuListRole.Count > 0)
            {
                //根据角色的pos来排序队伍的顺序 
                CQGameVariable.myDuiWu.duiwuListRole.Sort(delegate (DuiWuRoleData x, DuiWuRoleData y)
                { return x.Pos.CompareTo(y.Pos); });
                for (int i = 0; i < CQGameVariable.myDuiWu.duiwuListRole.Count; i++)
                {
                    duiwuchengyuan(gameObjRole[i].transform, true, CQGameVariable.myDuiWu.duiwuListRole[i].Name,
                        CQGameVariable.myDuiWu.duiwuListRole[i].Level.ToString() + "级", CQGameVariable.myDuiWu.duiwuListRole[i].Job);
                }
                for (int i = CQGameVariable.myDuiWu.duiwuListRole.Count; i < 5; i++)
                {
                    duiwuchengyuan(gameObjRole[i].transform, false, null,
                        null, 0);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    duiwuchengyuan(gameObjRole[i].transform, false, null, null, 0);
                }
            }

            //检测自身在临时队伍是否是队长
            if (CQGameVariable.getSelfDuWuRolePos() == 1)
            {
                shotBut.gameObject.SetActive(false);
            }
            else
            {
                shotBut.gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                duiwuchengyuan(gameObjRole[i].transform, false, null, null, 0);
            }
        }

        //检测公开私密组队按钮
        if (CQGameVariable.myDuiWu != null)
        {
            // After sorting, the first member is taken as leader; only the leader sees the public
            // and private toggles. With a team but no members, the toggles are hidden.
            if (CQGameVariable.myDuiWu.duiwuListRole.Count > 0 && CQGameVariable.getJudgeRoleId(CQGameVariable.myDuiWu.duiwuListRole[0].RoleId) == true)
            {
                //队长显示开关 非队长隐藏开关
                MonoSingleton<ZuDui>.Instance.gongkai.gameObject.SetActive(true);
                MonoSingleton<ZuDui>.Instance.simi.gameObject.SetActive(true);
            }
            else
            {
                MonoSingleton<ZuDui>.Instance.gongkai.gameObject.SetActive(false);
                MonoSingleton<ZuDui>.Instance.simi.gameObject.SetActive(false);
            }
        }
        else
        {
            MonoSingleton<ZuDui>.Instance.gongkai.gameObject.SetActive(false);
            MonoSingleton<ZuDui>.Instance.simi.gameObject.SetActive(false);
        }
    }

    public void LeaveBUY()
    {
        BriraTroHelper.instance.PlaySound(1);
        leaveTeam();
    }

    /// <summary>
    /// Swaps this panel for the application list and requests its contents;
    /// getTeamAppList_BlackCall passes the reply's Data to the ShenQingListPanel on
    /// shenQingListObj.
    /// </summary>
    public void applyListBUY()
    {
        shenQingListObj.SetActive(true);
        gameObject.SetActive(false);
        getTeamAppList();
    }

    public void shotBUY()
    {
        BriraTroHelper.instance.PlaySound(1);
        shoutTeam();
    }

    /// <summary>
    /// 喊话
    /// </summary>
    public void shoutTeam()
    {
    }
    bool shoutTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 获取队伍申请列表
    /// </summary>
    public void getTeamAppList()
    {
        JsonCommand boardType = new JsonCommand("team.getTeamAppList");
        GameAuxiliary.sendDataWait(boardType, getTeamAppList_BlackCall);
    }
    bool getTeamAppList_BlackCall(ReceiveData data)
    {
        // 是否返回成功
        if (data.isSuccess())
        {
            JsonReceiveData _jsonData = (JsonReceiveData)data;
            shenQingListObj.GetComponent<ShenQingListPanel>().InitPanel(_jsonData.Data);
            return true;
        }
        return false;
    }

    public void leaveTeam()
    {

        JsonCommand boardType = new JsonCommand("team.leaveTeam");
        GameAuxiliary.sendDataWait(boardType, leaveTeam_BlackCall);
    }
    // 回调函数，返回 false 表示回调马上结束了，true 表示要 回调函数 retrieve() 的支持。
    bool leaveTeam_BlackCall(ReceiveData data)
    {
        // 是否返回成功
        if (data.isSuccess())
        {
            // On success the ZuDui singleton is updated and hidden first. Then myDuiWu is set to
            // null before InitPanle, so the redraw takes the no-team branch: all five slots are
            // empty and both toggles are hidden.
            Log.error("队伍已经解散");
            MonoSingleton<ZuDui>.Instance.GongHuiZU();
            MonoSingleton<ZuDui>.Instance.LeaveTeam();

            MonoSingleton<ZuDui>.Instance.gameObject.SetActive(false);
            CQGameVariable.myDuiWu = null;
            InitPanle();
            return true;
        }
        return false;
    }


    /// <summary>
    /// Fills or clears one slot. When s is true, child 1 shows the name, the level text as passed
    /// (for example "30级") and two images. The avatar is tx_2 for an even job and tx_1 for an odd
    /// one, so job 3 gets tx_1 and job 4 gets tx_2. The job icon's file name comes from
    /// CQGameSet.setJobImage. When s is false, only the empty child 0 is shown and the old texts
    /// are left in place.
    /// </summary>
    public void duiwuchengyuan(Transform go, bool s, String name, String level, int job)
    {
        if (s)
        {
            go.GetChild(0).gameObject.SetActive(false);
            go.GetChild(1).gameObject.SetActive(true);
            go.GetChild(1).GetChild(1).GetComponent<Text>().text = name;
            go.GetChild(1).GetChild(2).GetComponent<Text>().text = level;

            if (job % 2 == 0)
            {
                go.GetChild(1).GetChild(3).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/Old/tx/tx_2");
            }
            else
            {
                go.GetChild(1).GetChild(3).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/Old/tx/tx_1");
            }

            go.GetChild(1).GetChild(4).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(job));

        }
        else
        {
            go.GetChild(0).gameObject.SetActive(true);
            go.GetChild(1).gameObject.SetActive(false);
        }
    }
}
