/*
 * Drives the guild-browsing panel. Enabling it requests page 1 of the guild list, and both that
 * reply and a name search end in Init. Init lays out one row per entry of
 * CQGameVariable.getGuildList, reusing, hiding or creating child rows. Rows record their guild ids
 * in AddRoleStr as they are filled: one-click apply sends that whole list in a single
 * guild.applyJoin, and a single apply sends one id. A successful apply clears AddRoleStr and
 * re-lays the rows. The create button opens establishGuildGame.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQJoinGuild : MonoSingleton<CQJoinGuild>
{
    public Button yijianApplyBut;
    public Button shengqingBut;
    public Button serachBut;
    public InputField serachInput;
    /// <summary>
    /// Pipe-terminated ids of the listed guilds, such as 3|7|12|. guildsingle.Init appends to it
    /// without duplicates, applyAllJoin sends it as guildIds, and a successful apply resets it to
    /// empty.
    /// </summary>
    [HideInInspector]
    public StringBuilder AddRoleStr = new StringBuilder();

    public GameObject parentNumber;
    public Text xunayan;

    /// <summary>
    /// Set by guildsingle.XuanZhongBut when a row is selected.
    /// </summary>
    [HideInInspector]
    public int targetGuildId;

    public Button closeBut;
    public Button establishGuildButton;
    public GameObject establishGuildGame;
    private GameObject tempChengyuan;

    public void Start()
    {
        closeBut.onClick.AddListener(CloseBUT);
        establishGuildButton.onClick.AddListener(establishGuildButtonInit);
    }
    void CloseBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        gameObject.SetActive(false);
    }

    public void OnEnable()
    {
        if (this.gameObject.activeSelf == true)
        {
            getApplyGuild();
        }
    }

    /// <summary>
    /// Same reuse rule as the member panel, pairing rows with guilds by index. With 4 rows and 6
    /// guilds, rows 0-3 are refilled and two guildsingle prefabs are created for guilds 4-5.
    /// </summary>
    public void Init()
    {
        if (parentNumber.transform.childCount >= CQGameVariable.getGuildList.Count)
        {
            int index = 0;
            for (int i = 0; i < CQGameVariable.getGuildList.Count; i++)
            {
                parentNumber.transform.GetChild(index).gameObject.SetActive(true);
                parentNumber.transform.GetChild(index).GetComponent<applyguild>().Init(CQGameVariable.getGuildList[i]);
                index++;
            }

            for (int i = CQGameVariable.getGuildList.Count; i < parentNumber.transform.childCount; i++)
            {
                parentNumber.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        else {
            // No rows yet, so a guildsingle prefab is created for every listed guild.
            if (parentNumber.transform.childCount == 0)
            {
                for (int i = 0; i < CQGameVariable.getGuildList.Count; i++)
                {
                    tempChengyuan = GameAuxiliary.getPrefabUI_Guild("guildsingle");
                    tempChengyuan.transform.SetParent(parentNumber.transform);
                    tempChengyuan.transform.localScale = Vector3.one;
                    tempChengyuan.GetComponent<applyguild>().Init(CQGameVariable.getGuildList[i]);
                }
            }
            else
            {
                for (int i = 0; i < parentNumber.transform.childCount; i++)
                {
                    parentNumber.transform.GetChild(i).gameObject.SetActive(true);
                    parentNumber.transform.GetChild(i).GetComponent<applyguild>().Init(CQGameVariable.getGuildList[i]);

                }
                for (int i = parentNumber.transform.childCount; i < CQGameVariable.getGuildList.Count; i++)
                {
                    tempChengyuan = GameAuxiliary.getPrefabUI_Guild("guildsingle");
                    // Assigning transform.parent keeps the world transform, like SetParent above,
                    // hence the scale reset on the next line.
                    tempChengyuan.transform.parent = parentNumber.transform;
                    tempChengyuan.transform.localScale = Vector3.one;
                    tempChengyuan.GetComponent<applyguild>().Init(CQGameVariable.getGuildList[i]);
                }
            }

        }
    }

    public void SearchBUT()
    {
        getGuildByName();
    }

    public void ApplyBUT(int id)
    {
        applyJoin(id);
    }
    public void YiJianAppBUT()
    {
        applyAllJoin();
    }
    #region 行会 查看申请列表
    /// <summary>
    /// Always asks for page 1. Init then reads CQGameVariable.getGuildList rather than this reply.
    /// </summary>
    public void getApplyGuild()
    {
        JsonCommand cmd = new JsonCommand("guild.getApplyGuild");
        cmd.appendParam("pageNum", 1);
        GameAuxiliary.sendDataWait(cmd, getApplyGuild_BlackCall);
    }

    private bool getApplyGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
            UtilJson.getData(js.Data, "mumbers");

            Init();
            Log.error(UtilJson.getInt(js.Data, "pageNum"));
            return true;
        }
        return false;
    }
    #endregion
    #region 行会申请加入行会
    public void applyJoin(int id)
    {
        JsonCommand cmd = new JsonCommand("guild.applyJoin");
        cmd.appendParam("guildIds", id);
        GameAuxiliary.sendDataWait(cmd, applyJoin_BlackCall);
    }
    /// <summary>
    /// Shares the command name and callback with applyJoin. Here guildIds is the pipe-joined
    /// string; there it is a single int.
    /// </summary>
    public void applyAllJoin()
    {
        JsonCommand cmd = new JsonCommand("guild.applyJoin");
        cmd.appendParam("guildIds", this.AddRoleStr.ToString());
        GameAuxiliary.sendDataWait(cmd, applyJoin_BlackCall);
    }
    /// <summary>
    /// On success AddRoleStr is replaced with an empty builder before Init refills the rows, so the
    /// rows rebuild it from the current list. FindObjectOfType finds only an active experienceCon;
    /// when there is none, hiding the join prompt is skipped.
    /// </summary>
    private bool applyJoin_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            this.AddRoleStr = new StringBuilder();
            JsonReceiveData js = data as JsonReceiveData;
            Init();

            experienceCon _experEnce = UnityEngine.Object.FindObjectOfType<experienceCon>();
            if (_experEnce != null)
            {
                _experEnce.jiaruhanghui.SetActive(false);
            }


            return true;
        }
        return false;
    }
    #endregion
    #region 搜索行会
    public void getGuildByName()
    {
        JsonCommand cmd = new JsonCommand("guild.getGuildByName");
        cmd.appendParam("key", serachInput.text);
        GameAuxiliary.sendDataWait(cmd, getGuildByName_BlackCall);
    }

    /// <summary>
    /// Refreshes the rows on both outcomes. A failure first clears getGuildList, so Init sees zero
    /// guilds and hides every row. Returns the reply's success flag.
    /// </summary>
    private bool getGuildByName_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData js = data as JsonReceiveData;
        }
        else
        {
            CQGameVariable.getGuildList.Clear();
        }
        Log.error("李小雨");
        Init();

        return data.isSuccess();
    }
    #endregion

    #region 弹出创建公会界面开关
    public void establishGuildButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        setBoolEstablishGuildButton(true);
    }

    /// <summary>
    /// Does nothing when establishGuildGame is not assigned.
    /// </summary>
    public void setBoolEstablishGuildButton(bool isShow)
    {
        if (establishGuildGame != null)
        {
            establishGuildGame.SetActive(isShow);
        }
    }
    #endregion

}
