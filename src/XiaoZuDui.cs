/*
 * Runs the small team strip on the main screen. It shows one row per other team member, with name,
 * level, job icon and health. It also holds buttons that open the full ZuDui panel or the invite
 * panel. InitPanel rebuilds the rows from CQGameVariable.myDuiWu: it sorts members by Pos and
 * reuses pooled rows, creating more when needed. It registers each row in
 * CQGameVariable.duiwuRoleDic_xiaozudui by role id, which gives other code a way to reach a
 * member's row. getMyTeamList asks the server for the team and rebuilds the strip when the reply
 * succeeds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class XiaoZuDui : MonoSingleton<XiaoZuDui>
{
    public Button xiaoZuduiBut;
    public Button BossBut;

    /// <summary>
    /// True while the team tab is the selected one. BossBUT clears it and XiaoZuDuiBUT sets it
    /// back.
    /// </summary>
    [HideInInspector]
    public bool isXuanZhong = false;

    public GameObject ZuDuiObj;

    public Button chaKanFujinBut;
    public Button createBut;

    public GameObject[] xiaogameObjRole;


    public GameObject chengyuan;
    public GameObject xianshianniu;
    public Button clickAddBut;

    public GameObject yaoqing;


    public Transform xiaoChengYuanParent;
    /// <summary>
    /// Pool of member rows. It grows in InitPanel and rows are only ever hidden, never destroyed.
    /// </summary>
    public List<GameObject> changyuanGameList;

    public void Start()
    {
        xiaoZuduiBut.onClick.AddListener(XiaoZuDuiBUT);

        chaKanFujinBut.onClick.AddListener(ChaKanBUT);
        createBut.onClick.AddListener(CreatBUT);
        BossBut.onClick.AddListener(BossBUT);

        UtilTools.BUTWeiChoose(BossBut, "46a8bc");
        //小组的状态初始化
        isXuanZhong = true;

        clickAddBut.onClick.AddListener(ShowYaoQing);
    }


    //显示邀请
    public void ShowYaoQing()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        yaoqing.SetActive(true);
    }

    public void XiaoZuDuiBUT()
    {
        //播放按钮的声音
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // If the boss tab was selected, the first click only selects the team tab again. The panel
        // opens on the next click.
        if (isXuanZhong)
        {
            ZuDuiObj.SetActive(true);
        }
        isXuanZhong = true;
    }
    public void BossBUT()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        UtilTools.BUTChoose(BossBut, "ffdeb9");
        isXuanZhong = false;
    }

    public void ChaKanBUT()
    {
        ZuDuiObj.SetActive(true);
        MonoSingleton<ZuDui>.Instance.FuJinZU();
    }
    public void CreatBUT()
    {
        ZuDuiObj.SetActive(true);
        MonoSingleton<ZuDui>.Instance.MyZU();
    }
    public void isCloseXiao(bool s)
    {
        chengyuan.SetActive(!s);
        xianshianniu.SetActive(false);
        Log.error("hsdfjkshdfkjs");
    }

    //刷新小组的队员
    public void shuaXinXiao(Transform tran, bool s, DuiWuRoleData _duiwu)
    {
        if (s)
        {
            tran.gameObject.SetActive(true);
            tran.GetChild(4).GetComponent<Text>().text = _duiwu.Name;
            tran.GetChild(1).GetComponent<Text>().text = _duiwu.Level.ToString() + "级";
            tran.GetChild(3).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(_duiwu.Job));
            tran.GetChild(7).GetComponent<Image>().fillAmount = (float)_duiwu.Hp / (float)_duiwu.MaxHp;

            tran.GetComponent<xiaozuchengyuan>().InitData(_duiwu);

            // Only the first row seen for a role id is registered. InitPanel clears the dictionary
            // first, so each rebuild starts fresh.
            if (!CQGameVariable.duiwuRoleDic_xiaozudui.ContainsKey(_duiwu.RoleId))
            {
                CQGameVariable.duiwuRoleDic_xiaozudui.Add(_duiwu.RoleId, tran.GetComponent<xiaozuchengyuan>());
            }
        }
        else
        {
            tran.gameObject.SetActive(false);
        }
    }

    //初始化小队
    public void InitPanel()
    {
        CQGameVariable.duiwuRoleDic_xiaozudui.Clear();
        if (CQGameVariable.myDuiWu != null)
        {
            Log.error(CQGameVariable.myDuiWu.duiwuListRole.Count);
            // The add button is taken off the row parent here and put back at the end, which makes
            // it the last child after every member row.
            clickAddBut.transform.SetParent(null);
            //如果存在队员
            if (CQGameVariable.myDuiWu.duiwuListRole.Count > 0)
            {
                //根据Pos排序一下队伍成员
                CQGameVariable.myDuiWu.duiwuListRole.Sort(delegate (DuiWuRoleData x, DuiWuRoleData y)
                {
                    return x.Pos.CompareTo(y.Pos);
                });

                //对所有的队员状态初始化
                for (int i = 0; i < changyuanGameList.Count; i++)
                {
                    changyuanGameList[i].SetActive(false);
                }

                //进行刷新 ，首先确定自己的在
                int tempIndex = 0;
                foreach (DuiWuRoleData _duiwu in CQGameVariable.myDuiWu.duiwuListRole)
                {
                    GameObject tempObj = null;
                    if (_duiwu.RoleId != CQGameVariable._cqRoleBase.id)//如果id不等于自己的
                    {
                        if (tempIndex < changyuanGameList.Count)
                        {
                            tempObj = changyuanGameList[tempIndex];
                        }
                        else
                        {
                            // The pool is too small, so a new row is made, named after its index
                            // and parented under the member container.
                            tempObj = GameAuxiliary.getPrefabUI("xiaozuChengYuan");
                            tempObj.name = "xiaozuChengYuan" + tempIndex;
                            tempObj.transform.SetParent(xiaoChengYuanParent);
                            tempObj.transform.localScale = Vector3.one;
                            changyuanGameList.Add(tempObj);
                        }

                        tempObj.SetActive(true);
                        MonoSingleton<XiaoZuDui>.Instance.shuaXinXiao(tempObj.transform, true, CQGameVariable.myDuiWu.duiwuListRole[tempIndex]);
                    }
                    tempIndex++;
                }
                MonoSingleton<XiaoZuDui>.Instance.isCloseXiao(false);
            }
            else//代表没有队伍
            {
                for (int i = 0; i < 5; i++)
                {
                    MonoSingleton<XiaoZuDui>.Instance.isCloseXiao(true);
                }
            }
        }
        else//代表没有队伍
        {
            for (int i = 0; i < 5; i++)
            {
                MonoSingleton<XiaoZuDui>.Instance.isCloseXiao(true);
            }
        }
        clickAddBut.transform.SetParent(xiaoChengYuanParent);
    }



    /// <summary>
    /// The reply is not read directly; the callback rebuilds from CQGameVariable.myDuiWu.
    /// </summary>
    public void getMyTeamList()
    {
        JsonCommand cmd = new JsonCommand("team.getMyTeamList");
        GameAuxiliary.sendDataWait(cmd, getMyTeamList_BlackCall);
    }
    private bool getMyTeamList_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            InitPanel();
            return true;
        }
        else
        {
            return false;
        }
    }
}
