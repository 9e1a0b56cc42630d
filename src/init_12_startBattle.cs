/*
 * Battle tab. Start and every enable hide the role info panel and create the 30_uiTheMain lobby
 * under root_30 once. On enable it also hides a child named Chose(Clone), if found, and shows the
 * lobby instead. When initPerfab is called, it loads four info panels into the gobList parents in
 * order. It then fills the box panel with four box slots, each reset to an empty box.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 作战界面
/// </summary>
public class init_12_startBattle : MonoBehaviour
{

    /// <summary>
    /// 父节点 UI ROOT 30
    /// </summary>
    public GameObject root_30;

    /// <summary>
    /// 父节点集合
    /// </summary>
    public GameObject[] gobList;



    //界面预制体
    private List<GameObject> perfabList;

    //记录是否已经初始化预制体
    private bool isLoadPerfab = false;

    //宝箱预制体
    private List<GameObject> boxPerfabList;

    /// <summary>
    /// 多人战斗大厅 30 UITheMain 预制体
    /// </summary>
    private GameObject uiMian;



    // Use this for initialization
    void Start()
    {
        openRole();
        init();
    }

    private void OnEnable()
    {
        openRole();
        init();
        // When no child named Chose(Clone) exists, Find returns null and reading gameObject
        // throws; the catch then ends the method quietly.
        try
        {
            GameObject teamGob = root_30.transform.Find("Chose(Clone)").gameObject;
            if (teamGob != null)
            {
                teamGob.SetActive(false);
                // uiMian was created by init just above, so the lobby replaces the chooser.
                uiMian.SetActive(true);
            }


        }
        catch (Exception ex)
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Logs the first touch's movement delta on every frame in which it moves.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 vt2 = Input.GetTouch(0).deltaPosition;
                Log.error("Input.mousePosition " + vt2.ToString());
            }

        }

    }

    public void init()
    {
        //生成初始化的 MainUI 界面
        generate_30();
    }

    /// <summary>
    /// 初始化预制体
    /// </summary>
    public void initPerfab()
    {
        //如果没有初始化就初始化
        if (isLoadPerfab == false)
        {
            //初始化预制体
            isLoadPerfab = true;
            //预制体集合
            perfabList = new List<GameObject>();

            //加载预制体----角色信息界面
            GameObject gob = GameAuxiliary.getPrefab("coc/uiInfo/roleInfo", gobList[0]);

            gob.transform.localPosition = new Vector3(0, 0, 0);

            // List order matters: index 2 must be the boxInfo panel, which initBox fills.
            perfabList.Add(gob);

            gob = GameAuxiliary.getPrefab("coc/uiInfo/guildInfo", gobList[1]);
            gob.transform.localPosition = new Vector3(0, 0, 0);
            perfabList.Add(gob);

            //加载预制体----4个
            gob = GameAuxiliary.getPrefab("coc/uiInfo/boxInfo", gobList[2]);

            gob.transform.localPosition = new Vector3(0, 0, 0);

            perfabList.Add(gob);

            gob = GameAuxiliary.getPrefab("coc/uiInfo/battleInfo", gobList[3]);
            gob.transform.localPosition = new Vector3(0, 0, 0);
            perfabList.Add(gob);
            initBox();
        }
    }

    private void initBox()
    {
        boxPerfabList = new List<GameObject>();
        // Depends on initPerfab having added the boxInfo panel as the third entry.
        GameObject boxRoot = perfabList[2];

        GameObject box = GameAuxiliary.getPrefab("coc/uiInfo/box", boxRoot);

        box.transform.localPosition = new Vector3(0, 0, 0);

        boxPerfabList.Add(box);
        box = GameAuxiliary.getPrefab("coc/uiInfo/box", boxRoot);

        box.transform.localPosition = new Vector3(0, 0, 0);

        boxPerfabList.Add(box);

        box = GameAuxiliary.getPrefab("coc/uiInfo/box", boxRoot);
        box.transform.localPosition = new Vector3(0, 0, 0);
        boxPerfabList.Add(box);
        box = GameAuxiliary.getPrefab("coc/uiInfo/box", boxRoot);
        box.transform.localPosition = new Vector3(0, 0, 0);
        boxPerfabList.Add(box);
        // The grid is laid out once, after all four boxes have been added.
        boxRoot.GetComponent<UIGrid>().repositionNow = true;
        setBoxInfo();

    }

    /// <summary>
    /// 设置宝箱信息
    /// </summary>
    public void setBoxInfo()
    {
        for (int i = 0; i < boxPerfabList.Count; i++)
        {
            // Each box gets init(0, 0), the uninitialised case, which hides its fields.
            boxPerfabList[i].GetComponent<init_12_box>().init(0, 0);
        }
    }


    #region 连接 30 组件结构
    //界面预制体 30 UITheMain 预制体 创建并初始化
    private void generate_30()
    {
        // Created only once, so later enables reuse the same lobby.
        if (uiMian == null)
        {
            uiMian = GameAuxiliary.getPrefab("coc/uiInfo/30_uiTheMain", root_30);
            uiMian.transform.localPosition = new Vector3(0, 0, 0);
        }

    }
    #endregion



    private void openRole()
    {
        init_12_tempStart mainUI = GameObject.FindObjectOfType<init_12_tempStart>();
        if (mainUI != null)
        {
            // Unlike the other tabs, this one hides the role info panel rather than showing it.
            mainUI.closeRoleBasicData();
        }
    }

}
