/*
 * Drives the character-creation screen. Start loads the creation and name tables, builds two race
 * buttons and sets up paging over the creation rows. It then shows the model for the current page
 * and fills in a random name. Each page number is used directly as an info_role_create id.
 * showModel swaps the displayed model, binds both race buttons to that row's two ChooseJob entries
 * and selects the first. Create_the_role_OK checks the name and sends user.createUser with name,
 * job and sex; on success createRole opens the main UI scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WW;

public class init_6_Create_the_role : MonoBehaviour
{
    public GameObject modelParent;
    public UILabel pageLabel;
    public int CurrPage = 0;
    public int MaxPage;
    public GameObject RaceButtonParent;
    /// <summary>
    /// Creation row id used for the name's sex and for the sex sent to the server; setRace replaces
    /// the default 1 whenever a page is shown.
    /// </summary>
    int chooseCreadId = 1;
    public UILabel jobText;
    public UISprite race;
    //=======================================
    public UIInput nameInput;
    Dictionary<int, IReadSql> roleData;
    bool isInit = false;
    /// <summary>
    /// One creation row per page, which is what lets the page number stand in for the row id.
    /// </summary>
    int A_single_page = 1;
    GameObject RaceButton1;
    GameObject RaceButton2;
    int chooseJobId;
    /// <summary>
    /// Model instance of the page currently shown; it is destroyed before the next page's model is
    /// loaded.
    /// </summary>
    GameObject itModel;
    // Start is called before the first frame update
    void Start()
    {
        GameData.getInstance.loadTableAll<info_role_create>(TABLE_NAME.info_role_create);
        GameData.getInstance.loadTableAll<WW.info_role_name_first>(TABLE_NAME.info_role_name_first);
        GameData.getInstance.loadTableAll<WW.info_role_name_man>(TABLE_NAME.info_role_name_man);
        GameData.getInstance.loadTableAll<WW.info_role_name_women>(TABLE_NAME.info_role_name_women);
        roleData = GameData.getInstance.getTableAllData<info_role_create>(TABLE_NAME.info_role_create);
        WW.Log.warn("roleData "+ roleData.Count);
        init();
        // CurrPage starts at 0, so the first page shown is 1, the first creation row id.
        initPage(CurrPage + 1);
        showPageLabel();
        showModel(CurrPage);

        // Runs after showModel so chooseCreadId already names the shown row and the random name
        // matches that row's Sex.
        randomName();
    }
    // Update is called once per frame
    void Update()
    {

    }
    private void init()
    {
        // Guard so a second call does not add another exit button and two more race buttons.
        if (!isInit)
        {
            isInit = true;
            GameObject button = GameAuxiliary.addExitButton(this.gameObject, UIAnchor.Side.BottomLeft, true, Vector2.zero);
            button.GetComponent<ExitButton>().setBG("cj_5");
            RaceButton1 = GameAuxiliary.getPrefab("Button_only_PF/Button_Race", RaceButtonParent);
            UIButton buttonButton = RaceButton1.GetComponent<UIButton>();
            // NGUI resolves the callback by method name, so renaming setRaceButton1 stops the
            // click from reaching it without a compile error.
            EventDelegate eventBtn = new EventDelegate(this, "setRaceButton1");
            buttonButton.onClick.Add(eventBtn);

            RaceButton2 = GameAuxiliary.getPrefab("Button_only_PF/Button_Race", RaceButtonParent);
            UIButton buttonButton2 = RaceButton2.GetComponent<UIButton>();
            eventBtn = new EventDelegate(this, "setRaceButton2");
            buttonButton2.onClick.Add(eventBtn);

            // Asks the grid to lay out the two newly added race buttons.
            RaceButtonParent.GetComponent<UIGrid>().repositionNow = true;
            // Caps typing at nameLengthMax, the same system value Create_the_role_OK checks again
            // before sending.
            nameInput.characterLimit = UtilEnum.getSystemValueInt("nameLengthMax");
        }
    }
    /// <summary>
    /// Highlights button 1, shows its job description and stores its jobId as the job to send, then
    /// clears button 2's highlight; setRaceButton2 mirrors this.
    /// </summary>
    private void setRaceButton1()
    {
        Button_Race race = RaceButton1.GetComponent<Button_Race>();
        race.showChoose(true);
        showJobText(race.jobId);
        this.chooseJobId = race.jobId;

        race = RaceButton2.GetComponent<Button_Race>();
        race.showChoose(false);
    }
    private void setRaceButton2()
    {
        Button_Race race = RaceButton2.GetComponent<Button_Race>();
        race.showChoose(true);
        showJobText(race.jobId);
        this.chooseJobId = race.jobId;
        race = RaceButton1.GetComponent<Button_Race>();
        race.showChoose(false);
    }
    // 随机生成名字
    public void randomName()
    {
        string name = UtilTools.getRandName(GameData.getInstance.getTableByID<info_role_create>(TABLE_NAME.info_role_create, chooseCreadId).Sex);
        nameInput.label.text = name;
        nameInput.value = name;
    }
    private void setRace(int creadId)
    {
        info_role_create cread = GameData.getInstance.getTableByID<info_role_create>(TABLE_NAME.info_role_create, creadId);
        // ChooseJob must hold at least two entries: index 0 feeds button 1 and index 1 feeds
        // button 2.
        RaceButton1.GetComponent<Button_Race>().init(cread.ChooseJob[0]);
        RaceButton2.GetComponent<Button_Race>().init(cread.ChooseJob[1]);
        this.chooseCreadId = creadId;
    }
    private void setRacePic(int creadId)
    {
        UtilPic.setUISprite(GameData.getInstance.getTableByID<info_role_create>(TABLE_NAME.info_role_create, creadId).Pic, race);
    }
    //显示职业
    private void showJobText(int jobId)
    {
        info_role role = GameData.getInstance.getTableByID<info_role>(TABLE_NAME.info_role, jobId);
        jobText.text = role.Desc;
    }
    private void showModel(int id)
    {
        if (itModel != null)
            Destroy(itModel);
        info_role_create create = GameData.getInstance.getTableByID<info_role_create>(TABLE_NAME.info_role_create, id);
        info_model model = GameData.getInstance.getTableByID<info_model>(TABLE_NAME.info_model, create.Model);
        // setRace must run before setRaceButton1, which reads race.jobId; in the other order the
        // previous page's job would be selected and sent.
        setRace(id);
        setRaceButton1();
        setRacePic(id);
        string model_Path = model.Model;
        itModel = GameAuxiliary.getModelPrefab(modelParent, model_Path);
    }
    /// <summary>
    /// Re-renders the label and the model for CurrPage as already set; the typed name is kept.
    /// </summary>
    public void changePage()
    {
        showPageLabel();
        showModel(CurrPage);
    }

    public void Create_the_role_OK()
    {
        // The command is built before validation and is simply discarded, unsent, if a check below
        // fails.
        JsonCommand jsonCommand = new JsonCommand("user.createUser");
        jsonCommand.appendParam("name", nameInput.value);

        if (nameInput.value == null || nameInput.value.Equals(""))
        {
            WW.UtilTips.showSysTips("textNull");
            return;
        }

        if (nameInput.value.Length > UtilEnum.getSystemValueInt("nameLengthMax"))
        {
            WW.UtilTips.showSysTips("textOverLong");
            return;
        }

        jsonCommand.appendParam("userJob", chooseJobId);


        info_role_create roleCreate = GameData.getInstance.getTableByID<info_role_create>(TABLE_NAME.info_role_create, chooseCreadId);
        // The sex sent comes from the creation row of the shown page, not from the chosen job.
        jsonCommand.appendParam("sex", (int)roleCreate.Sex);

        // The token is added to the command and createRole receives the reply.
        GameAuxiliary.sendDataWait(GameAuxiliary.addTokenId(jsonCommand), createRole);
    }
    public bool createRole(ReceiveData data)
    {
        // On a failed reply nothing is done here, and true is returned either way.
        if (data.isSuccess())
        {
            JsonReceiveData loginData = (JsonReceiveData)data;

            // Resolves to this component's own GameObject, which pushScene receives.
            GameObject create = gameObject.transform.gameObject;
            SceneManagers.pushScene(create, false);

            GameObject zhujiemian = GameAuxiliary.createScene("1_Main_Ui");
            init_100_temp_console script = zhujiemian.GetComponent<init_100_temp_console>();
        }
        return true;
    }
    //=======================================
    private void showPageLabel()
    {
        // Shows for example "1/3" on the first of three pages.
        pageLabel.text = CurrPage + "/" + MaxPage;
    }
    /// <summary>
    /// 页数 初始化
    /// </summary>
    public void initPage(int showPag)
    {
        this.CurrPage = showPag;

        // Page count derived from the number of creation rows at one row per page.
        MaxPage = UtilTools.getMaxPage(roleData.Count, A_single_page);
        WW.Log.warn("当前页数 == " + CurrPage);
        WW.Log.warn("最大页数 == " + MaxPage);
    }

}
