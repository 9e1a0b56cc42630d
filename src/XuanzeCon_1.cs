/*
 * Runs the role selection screen. CunRuData takes the server reply and stores it and the role
 * count in CQGameVariable. It then builds RoleDataJiChu records into the A, B and C slots on
 * CQ_BeginGame.instace, fills each slot's widgets and decides which create buttons show. The
 * selection handlers set the rolePos field, highlight one backdrop and call onAwake with that
 * slot's job value, which shows a cached model under modelGame. The login and delete buttons
 * branch on rolePos to choose which slot record goes to CQ_BeginGame.instace, so CunRuData has to
 * run before those buttons can act on a role.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;
using DG.Tweening;

public class XuanzeCon_1 : MonoBehaviour
{
    public Toggle XuanZe1;
    public Text textName1;
    public Text level1;
    public Image job1_A;
    public Image job1_B;
    public Text Job1;

    public Toggle XuanZe2;
    public Text textName2;
    public Text level2;
    public Image job2_A;
    public Image job2_B;
    public Text Job2;

    public Text textName3;
    public Text level3;
    public Image job3_A;
    public Image job3_B;

    public Button LoginJinRuBut; //登录进入

    public Button ChuangjianBut;     //创建

    public Button ShanChuBut;    //删除

    public Button FanHuiBut;    //返回  

    [HideInInspector]
    public int CurrentRoleId;     //当前角色的id，用于直接进入
    /// <summary>
    /// Selected slot: 1, 2 or 3 for records A, B and C, or 0 for none. LoginJinBUT and
    /// sureShanChuBUTInit branch on it, and the selection handlers and InitA set it.
    /// </summary>
    [HideInInspector]
    public int rolePos;
    [HideInInspector]
    public RoleDataJiChu CurrentRole;
    public GameObject model1;
    public GameObject model2;

    public GameObject creatObj;
    public List<Button> xunzheToggleList; //选择角色包括了3个按钮和背景遮照物

    /// <summary>
    /// Entry i is the backdrop for slot i. setXuanzheBool reads indexes 0 to 2, so the list needs
    /// at least three entries.
    /// </summary>
    public List<Image> xuanzheImageList; //选择角色影子，用于选择角色的背景 ，
    /// <summary>
    /// Awake and InitBUT index entries 0 to 2 directly, so this list needs three buttons.
    /// </summary>
    public List<Button> chuangjianList; //选择角色的时候创建角色的按钮
    public GameObject modelGame;
    public Button sureShanChuBUT;
    public Button cancelShanChuBUT;
    public GameObject shanChuBUTGame;
    public Button breakLoginButton;
    /// <summary>
    /// Set true by CunRuData when the role list is empty. While it is true, xuanzhe_1 does nothing,
    /// so no slot 1 backdrop or model appears; xuanzhe_2 and xuanzhe_3 do not check it.
    /// </summary>
    private bool noHave = false;

    /// <summary>
    /// Awake runs once per component, so every listener is registered exactly once rather than on
    /// each OnEnable. All slot and create buttons start hidden; CunRuData, through InitA/B/C and
    /// InitBUT, reveals the ones that apply.
    /// </summary>
    public void Awake()
    {
        LoginJinRuBut.onClick.AddListener(LoginJinBUT);
        ChuangjianBut.onClick.AddListener(ChuangjianBUT);
        ShanChuBut.onClick.AddListener(ShanChuBUT);
        FanHuiBut.onClick.AddListener(FanHuiBUT);

        xunzheToggleList[0].onClick.AddListener(xuanzhe_1);
        xunzheToggleList[1].onClick.AddListener(xuanzhe_2);
        xunzheToggleList[2].onClick.AddListener(xuanzhe_3);

        // All three create buttons share one handler. ChuangjianBUT picks the target position from
        // NumRole, not from which button was clicked.
        chuangjianList[0].onClick.AddListener(ChuangjianBUT);
        chuangjianList[1].onClick.AddListener(ChuangjianBUT);
        chuangjianList[2].onClick.AddListener(ChuangjianBUT);


        for (int i = 0; i < xunzheToggleList.Count; i++) {
            xunzheToggleList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < chuangjianList.Count; i++)
        {
            chuangjianList[i].gameObject.SetActive(false);
        }

        // The delete confirm, delete cancel and logout buttons may be left unassigned in the
        // inspector; each one is wired only when present.
        if(sureShanChuBUT != null) {
            sureShanChuBUT.onClick.AddListener(sureShanChuBUTInit);
        }
        if (cancelShanChuBUT != null) {
            cancelShanChuBUT.onClick.AddListener(cancelShanChuBUTInit);
        }
        if(breakLoginButton != null) {
            breakLoginButton.onClick.AddListener(breakLoginInit);
        }
    }

    //退出登陆
    public void breakLoginInit() {
        // Closes the connection first, then swaps the selection panel for the login panel.
        UtilConnection.sockeClose();
        CQ_BeginGame.instace.xuanzaPanel.SetActive(false);
        CQ_BeginGame.instace.dengluPanel.SetActive(true);
    }

    /// <summary>
    /// Runs each time the panel is shown. It closes any delete confirmation that was left open.
    /// </summary>
    private void OnEnable() { 
        BriraTroHelper.instance.PlayBGAudio(54);
        shanChuBUTGame.SetActive(false);
    }

    /// <summary>
    /// Derives rolePos from the two toggles. Toggle 1 wins if both are on, and neither on gives 0;
    /// this method never yields 3.
    /// </summary>
    public void XuanZeRole() {
        if (XuanZe1.isOn) {
            rolePos = 1;
        }else if(XuanZe2.isOn) {
            rolePos = 2;
        }else {
            rolePos = 0;
        }
    }

    /// <summary>
    /// Resets slot A's labels to placeholders and hides its model. It replaces the shared slot A
    /// record with a blank RoleDataJiChu (ints 0, name null), so later reads of slot A see empty
    /// data instead of the previous role.
    /// </summary>
    public void ClernA() { 
        textName1.text = "名字";
        level1.text = "等级";

        Job1.text = "职业";
        model1.SetActive(false);
        CQ_BeginGame.instace._roleDataJiChuA = new RoleDataJiChu();
    }

    public void ClernB() {
        textName2.text = "名字";
        level2.text = "等级";

        Job2.text = "职业";
        model2.SetActive(false);

        CQ_BeginGame.instace._roleDataJiChuB = new RoleDataJiChu();
    }

    /// <summary>
    /// Clears records A and B and sets NumRole to 0; record C and the slot buttons are left as they
    /// are.
    /// </summary>
    public void ClernRoleAB() {
        ClernA();
        ClernB();
        CQGameVariable.NumRole = 0;
    }

    /// <summary>
    /// Reads the shared slot A record, so the caller must assign _roleDataJiChuA first. Unlike
    /// InitB and InitC, it also makes slot 1 the selection, which loads the model for A's job. The
    /// level is wrapped in green and then suffixed; for example, level 12 becomes the colored "12"
    /// followed by the suffix.
    /// </summary>
    public void InitA() {
        xunzheToggleList[0].gameObject.SetActive(true);
        textName1.text = CQ_BeginGame.instace._roleDataJiChuA.name;
        level1.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, CQ_BeginGame.instace._roleDataJiChuA.level.ToString())+ "级";//等级
        rolePos = 1;
        setXuanzheBool(true,false,false);
        setJobImageType(job1_A, job1_B, CQ_BeginGame.instace._roleDataJiChuA.jobs);
       
    }

    public void InitB()
    {
        xunzheToggleList[1].gameObject.SetActive(true);
        textName2.text = CQ_BeginGame.instace._roleDataJiChuB.name;
        level2.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, CQ_BeginGame.instace._roleDataJiChuB.level.ToString()) + "级";//等级
        setJobImageType(job2_A, job2_B, CQ_BeginGame.instace._roleDataJiChuB.jobs);
    }

    public void InitC()
    {
        xunzheToggleList[2].gameObject.SetActive(true);
        textName3.text = CQ_BeginGame.instace._roleDataJiChuC.name;
        level3.text = GameColor.getQualityColorsUGUIStringLable(colorType.Green, CQ_BeginGame.instace._roleDataJiChuC.level.ToString()) + "级";//等级
        setJobImageType(job3_A, job3_B, CQ_BeginGame.instace._roleDataJiChuC.jobs);
    }


    /// <summary>
    /// Job values group in pairs: 1–2, 3–4 and 5–6 each choose a sprite pair, and the 5–6 pair
    /// reuses the second sprite of the 1–2 pair. Any other value, such as 0 from a blank record,
    /// leaves both images unchanged.
    /// </summary>
    public void setJobImageType(Image job_1, Image job_2, int jobType) {
        if(jobType == 1 || jobType == 2) {
            job_1.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_8");
            job_2.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_9");
        } else if(jobType == 3 || jobType == 4) {
            job_1.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_10");
            job_2.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_11");
        } else if(jobType == 5 || jobType == 6) {
            job_1.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_12");
            job_2.sprite = UtilPic.setUGUISprite("Texture/ui/login/log_9");
        }
    }

    /// <summary>
    /// Besides selecting slot 1, it stores 1 in CQGameVariable.currentRolePos. CunRuData reads that
    /// value on the next refresh to restore the selection.
    /// </summary>
    public void xuanzhe_1()
    {
        if (!noHave)
        {
            BriraTroHelper.instance.PlaySound(56);
            rolePos = 1;
            setXuanzheBool(true, false, false);
            CQGameVariable.currentRolePos = 1;
        }

    }

    /// <summary>
    /// Unlike xuanzhe_1, it ignores noHave. It stores 2 in currentRolePos so that a later CunRuData
    /// can reselect slot 2.
    /// </summary>
    public void xuanzhe_2()
    {
        Log.error("切换角色");
        BriraTroHelper.instance.PlaySound(56);
        rolePos = 2;
        setXuanzheBool(false, true, false);
        CQGameVariable.currentRolePos = 2;
    }

    /// <summary>
    /// Selects slot 3 but leaves currentRolePos unchanged. On the next CunRuData, the selection is
    /// restored from whatever value was there before.
    /// </summary>
    public void xuanzhe_3()
    {
        Log.error("切换角色");
        BriraTroHelper.instance.PlaySound(56);
        rolePos = 3;
        setXuanzheBool(false, false, true);
    }

    /// <summary>
    /// Shows only the backdrops whose flags are true, then loads the model for the first true flag,
    /// checked in the order 1, 2, 3. If every flag is false, all backdrops hide and onAwake is not
    /// called, so the visible models stay as they were.
    /// </summary>
    public void setXuanzheBool(bool isShow,bool isShow_2,bool isShoe_3) {
        xuanzheImageList[0].gameObject.SetActive(isShow);
        xuanzheImageList[1].gameObject.SetActive(isShow_2);
        xuanzheImageList[2].gameObject.SetActive(isShoe_3);

        if (isShow) {
            onAwake(CQ_BeginGame.instace._roleDataJiChuA.jobs );
        }else if (isShow_2) {
            onAwake(CQ_BeginGame.instace._roleDataJiChuB.jobs);
        } else if (isShoe_3) {
            onAwake(CQ_BeginGame.instace._roleDataJiChuC.jobs);
        }
    }

    /// <summary>
    /// Chooses which create buttons show from NumRole. With 0 roles, buttons 0 and 1 show; with 1
    /// role, only button 1 shows; with 2 or 3 roles, buttons 1 and 2 hide and button 0 keeps its
    /// previous state. Any other count leaves all three untouched. The delete button's component is
    /// disabled only when NumRole is 0, which stops it reacting to clicks.
    /// </summary>
    public void InitBUT()
    {
        if (!GameLoadInitial.isLog)
            GameInit.closeLog();

        if (CQGameVariable.NumRole == 0)
        {
            chuangjianList[0].gameObject.SetActive(true);
            chuangjianList[1].gameObject.SetActive(true);
            chuangjianList[2].gameObject.SetActive(false);
        }
        else if (CQGameVariable.NumRole == 1)
        {
            chuangjianList[0].gameObject.SetActive(false);
            chuangjianList[1].gameObject.SetActive(true);
            chuangjianList[2].gameObject.SetActive(false);
        }
        else if (CQGameVariable.NumRole == 2)
        {
            chuangjianList[1].gameObject.SetActive(false);
            chuangjianList[2].gameObject.SetActive(false);
            chuangjianList[2].gameObject.SetActive(false);
        }
        else if (CQGameVariable.NumRole == 3)
        {
            chuangjianList[1].gameObject.SetActive(false);
            chuangjianList[2].gameObject.SetActive(false);
            chuangjianList[2].gameObject.SetActive(false);
        }

        if (CQGameVariable.NumRole == 0)
        {
            ShanChuBut.enabled = false;
        }
        else
        {
            ShanChuBut.enabled = true;
        }
    }

    /// <summary>
    /// Does nothing unless NumRole is at least 1. It sends the chosen record's rolePos, as it came
    /// from the server, to roleLogin, not the local slot number; a record blanked by ClernA or
    /// ClernB sends 0. A rolePos field outside 0 to 3 matches no branch and sends nothing.
    /// </summary>
    public void LoginJinBUT() //登录进入
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (CQGameVariable.NumRole != 0 && CQGameVariable.NumRole >= 1)
        {
            if (rolePos == 1)
            {
                CQ_BeginGame.instace.roleLogin(CQ_BeginGame.instace._roleDataJiChuA.rolePos);
            }
            else if (rolePos == 2)
            {
                CQ_BeginGame.instace.roleLogin(CQ_BeginGame.instace._roleDataJiChuB.rolePos);
            }
            else if (rolePos == 3)
            {
                CQ_BeginGame.instace.roleLogin(CQ_BeginGame.instace._roleDataJiChuC.rolePos);
            }
            else if (rolePos == 0)
            {
                Log.error("没有角色");
            }
        }
    }

    /// <summary>
    /// Opens the creator for position NumRole + 1; for example, with one role it sets the creator's
    /// rolePos to 2. With 3 or more roles (or a negative count), the creator stays closed and only
    /// the count is logged. creatObj must carry a CreatRoler component.
    /// </summary>
    public void ChuangjianBUT()   //创建角色
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (CQGameVariable.NumRole == 0)
        {
            creatObj.SetActive(true);
            creatObj.GetComponent<CreatRoler>().rolePos = 1;
        }
        else if (CQGameVariable.NumRole == 1)
        {
            creatObj.SetActive(true);
            creatObj.GetComponent<CreatRoler>().rolePos = 2;
        }
        else if (CQGameVariable.NumRole == 2)
        {
            creatObj.SetActive(true);
            creatObj.GetComponent<CreatRoler>().rolePos = 3;
        }
        else
        {
            Log.error((object)CQGameVariable.NumRole);
        }
    }
    /// <summary>
    /// Only opens the confirmation; the deletion itself happens in sureShanChuBUTInit.
    /// </summary>
    public void ShanChuBUT()  //删除角色
    {
        shanChuBUTGame.SetActive(true);
    }

    /// <summary>
    /// Sends the selected record's roleId, not its rolePos, to deleteRole. It then closes the
    /// confirmation in every case, including when nothing was sent. Local slot records and NumRole
    /// are not changed here.
    /// </summary>
    public void sureShanChuBUTInit() {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (CQGameVariable.NumRole == 0)
        {
            Log.error("没有角色");
        }
        else if (CQGameVariable.NumRole >= 1)
        {
            if (rolePos == 1)
            {
                CQ_BeginGame.instace.deleteRole(CQ_BeginGame.instace._roleDataJiChuA.roleId);
            }
            else if (rolePos == 2)
            {
                CQ_BeginGame.instace.deleteRole(CQ_BeginGame.instace._roleDataJiChuB.roleId);
            }
            else if (rolePos == 3)
            {
                CQ_BeginGame.instace.deleteRole(CQ_BeginGame.instace._roleDataJiChuC.roleId);
            }
            else if (rolePos == 0)
            {
                Log.error("没有角色");
            }
        }

        shanChuBUTGame.SetActive(false);
    }
    public void cancelShanChuBUTInit() {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        shanChuBUTGame.SetActive(false);
    }

    //返回按钮
    public void FanHuiBUT()
    {
        // The order is the reverse of breakLoginInit: the selection panel is closed first, then
        // the connection.
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        CQ_BeginGame.instace.CloseXuanZe();
        UtilConnection.sockeClose();
    }
    /// <summary>
    /// Hides every slot button; InitA, InitB and InitC each reveal their own button again.
    /// </summary>
    public void yoingzho() {
        for (int i = 0; i < xunzheToggleList.Count; i++)
        {
            xunzheToggleList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Expects trueData to hold a "roleList" array whose entries carry level, rolePos, job, name
    /// and roleId. Slots absent from the reply keep their earlier record and visibility; nothing is
    /// cleared here.
    /// </summary>
    public void CunRuData(JsonData trueData)   //查询角色数量并填写数据
    {

        CQGameVariable.roleListData = trueData;
        JsonData roleData = UtilJson.getData(trueData, "roleList");
        // NumRole is the raw entry count. InitBUT uses it to choose create buttons, and
        // ChuangjianBUT uses it to choose the next position.
        CQGameVariable.NumRole = roleData.Count;

        if (roleData.Count >0)
        {
            noHave = false;
            // With exactly one entry, it goes to slot A whatever its rolePos says.
            if (roleData.Count == 1)
            {
                RoleDataJiChu data = new RoleDataJiChu();
                data.level = UtilJson.getInt(roleData[0], "level");
                data.rolePos = UtilJson.getInt(roleData[0], "rolePos");
                data.jobs = UtilJson.getInt(roleData[0], "job");
                data.name = UtilJson.getStr(roleData[0], "name");
                data.roleId = UtilJson.getInt(roleData[0], "roleId");
                CQ_BeginGame.instace._roleDataJiChuA = data;
                InitA();
            }
            else if (roleData.Count >= 2)
            {
                for (int i = 0; i < roleData.Count; i++)
                {
                    RoleDataJiChu data = new RoleDataJiChu();
                    data.level = UtilJson.getInt(roleData[i], "level");
                    data.rolePos = UtilJson.getInt(roleData[i], "rolePos");
                    data.jobs = UtilJson.getInt(roleData[i], "job");
                    data.name = UtilJson.getStr(roleData[i], "name");
                    data.roleId = UtilJson.getInt(roleData[i], "roleId");
                    // With two or more entries, each goes to the slot named by its own rolePos. An
                    // entry whose rolePos is not 1, 2 or 3 is dropped, and duplicates overwrite
                    // one another, so the last one wins.
                    if (data.rolePos == 1)
                    {
                        CQ_BeginGame.instace._roleDataJiChuA = data;
                        InitA();
                    }
                    else if (data.rolePos == 2)
                    {
                        CQ_BeginGame.instace._roleDataJiChuB = data;
                        InitB();
                    }
                    else if (data.rolePos == 3)
                    {
                        CQ_BeginGame.instace._roleDataJiChuC = data;
                        InitC();
                    }
                }
            }
        }else
        {

            // With an empty list, onAwake(0) matches no job and so just hides every cached model.
            // noHave then makes the xuanzhe_1 call below a no-op.
            Log.error("无角色");
            onAwake(0);
            noHave = true;
        }

        // Restores the previous selection after the buttons are set up. A currentRolePos of 2 is
        // honoured only with two or more entries; otherwise slot 1 is chosen. For example,
        // currentRolePos 2 with a single role falls back to xuanzhe_1.
        InitBUT();
        if(CQGameVariable.currentRolePos == 1) {
            xuanzhe_1();
        } else if(CQGameVariable.currentRolePos == 2) {
            if(roleData.Count >= 2) {
                xuanzhe_2();
            } else {
                xuanzhe_1();
            }
        } else {
            xuanzhe_1();
        }
    }

    /// <summary>
    /// Cache of created models keyed by job value 1 to 6. Each model is created once by
    /// GameAuxiliary.getPrefab and reused by later onAwake calls.
    /// </summary>
    public Dictionary<int, GameObject> myModel = new Dictionary<int, GameObject>();

    /// <summary>
    /// 加载角色模型
    /// </summary>
    public void onAwake(int type) {
        // Hides every cached model first, so at most one cached model is visible after the call. A
        // type outside 1 to 6 just hides them all.
        foreach (GameObject item in myModel.Values) {
            item.SetActive(false);
        }
        // Every job branch follows the same steps with its own prefab path and cache key: fetch or
        // create the model, parent it under modelGame, apply fixed scale, position and rotation,
        // and hide any blood children. Because the transform is reapplied on every call, changes
        // made to it elsewhere are overwritten.
        if(type == 1) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(1))
            {
                myModelNow = myModel[1];
            }
            else {
                // Only the first request for a job creates the object; every later request for
                // that key returns the cached instance.
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/zhanman");
                myModel.Add(1, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            // SetParent keeps the world position, but the local scale, position and rotation set
            // right after it decide the final placement.
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            // Transform.Find with a plain name checks direct children only. Each named child is
            // hidden when present, and a missing one is skipped.
            if (myModelNow.transform.Find("blood (2)") != null)
            {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if(myModelNow.transform.Find("blood") != null) {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        }else if(type == 2) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(2))
            {
                myModelNow = myModel[2];
            }
            else
            {
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/zhanmen");
                myModel.Add(2, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            if (myModelNow.transform.Find("blood (2)") != null) {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (myModelNow.transform.Find("blood") != null)
            {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        } else if(type == 3) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(3))
            {
                myModelNow = myModel[3];
            }
            else
            {
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/faman");
                myModel.Add(3, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            if (myModelNow.transform.Find("blood (2)") != null) {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (myModelNow.transform.Find("blood") != null)
            {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        }else if(type == 4) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(4))
            {
                myModelNow = myModel[4];
            }
            else
            {
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/famen");
                myModel.Add(4, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            if (myModelNow.transform.Find("blood (2)") != null) {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (myModelNow.transform.Find("blood") != null)
            {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        } else if(type == 5) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(5))
            {
                myModelNow = myModel[5];
            }
            else
            {
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/daoman");
                myModel.Add(5, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            if (myModelNow.transform.Find("blood (2)") != null) {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (myModelNow.transform.Find("blood") != null)
            {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        }else if(type == 6) {
            GameObject myModelNow = null;
            if (myModel.ContainsKey(6))
            {
                myModelNow = myModel[6];
            }
            else
            {
                myModelNow = GameAuxiliary.getPrefab("creatPlayer/daomen");
                myModel.Add(6, myModelNow);
            }
            myModelNow.SetActive(true);
            RectTransform rect = modelGame.GetComponent<RectTransform>();
            myModelNow.transform.SetParent(rect);
            myModelNow.transform.localScale = new Vector3(190, 190, 190);
            myModelNow.transform.localPosition = new Vector3(16, -226, 0);
            myModelNow.transform.localRotation = Quaternion.Euler(8, -171, 0);
            if (myModelNow.transform.Find("blood (2)") != null) {
                myModelNow.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (myModelNow.transform.Find("blood") != null)
            {
                myModelNow.transform.Find("blood").gameObject.SetActive(false);
            }
        }
    }
}
