/*
 * Drives the character-creation panel. Six toggles pick a job-and-sex combination numbered 1 to 6
 * and store it in jobAndSex. Each choice highlights one of three job images and shows a 3D preview
 * model, which is loaded once and cached in myModel. A random name is built from the
 * cq_info_suiname table, taking the male or female given-name column from the parity of jobAndSex,
 * and written into nameIn on every enable and from the random-name button. The create button hands
 * the combination, the typed name and rolePos to CQ_BeginGame.instace.creatRole and hides the
 * panel. Start preselects combination 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CreatRoler : MonoBehaviour
{
    public UnityEngine.UI.InputField nameIn;
    public Button xuanZeName;
    [HideInInspector]
    public int job;  

    /// <summary>
    /// Values 1 to 6 pair a job with a sex: SuiJIName treats odd numbers as male and even numbers
    /// as female. 0 means no valid choice, and CreatBUT refuses it.
    /// </summary>
    [HideInInspector]
    public int jobAndSex;  //职业和性别组合

    public Button CreatBut;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Button CloseBut;
    /// <summary>
    /// toggle1 to toggle3 pick the job and toggle4 or toggle5 the sex; only JudegJobSex reads them.
    /// </summary>
    public Toggle toggle1;
    public Toggle toggle2;
    public Toggle toggle3;
    public Toggle toggle4;
    public Toggle toggle5;
    /// <summary>
    /// The last generated name, a surname followed by a given name; SuiJIName rebuilds it and
    /// copies it into nameIn.
    /// </summary>
    public string _SuiJIName;
    /// <summary>
    /// Passed unchanged to creatRole together with the combination and the name.
    /// </summary>
    [HideInInspector]
    public int rolePos;

    /// <summary>
    /// Start and setToggleBool index entries 0 to 5, so the list needs at least six toggles; entry
    /// n-1 selects combination n.
    /// </summary>
    public List<Toggle> jobTypeToggleList; //职业1、2、3、4、5、6
    /// <summary>
    /// setToggleBool shows one image for each pair of combinations, so the list needs at least
    /// three entries.
    /// </summary>
    public List<Image> jobChooseImage; // 职业选中照片

    /// <summary>
    /// Its RectTransform becomes the parent of every preview model in onAwake.
    /// </summary>
    public GameObject modelGame;
    // Use this for initialization
    void Start()
    {
        CreatBut.onClick.AddListener(CreatBUT);
        xuanZeName.onClick.AddListener(SuiJIName);
        CloseBut.onClick.AddListener(Close);

        //点击任意一个职业，切换选择的职业。		   
        jobTypeToggleList[0].onValueChanged.AddListener(jobToggle_1);
        jobTypeToggleList[1].onValueChanged.AddListener(jobToggle_2);
        jobTypeToggleList[2].onValueChanged.AddListener(jobToggle_3);
        jobTypeToggleList[3].onValueChanged.AddListener(jobToggle_4);
        jobTypeToggleList[4].onValueChanged.AddListener(jobToggle_5);
        jobTypeToggleList[5].onValueChanged.AddListener(jobToggle_6);


        // Preselects combination 1 so the panel opens with a job chosen and its model shown;
        // setToggleBool also switches the other five toggles off.
        jobAndSex = 1;
        setToggleBool(true, false, false, false, false, false);
        onAwake(1);
    }

    private void OnEnable()
    {
        // On the first enable Unity calls OnEnable before Start, so jobAndSex may still be 0 here,
        // and SuiJIName then falls back to a male name.
        SuiJIName();
    }


    public void CreatBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        // JudegJobSex yields 0 when no job or sex toggle is on; any nonzero value is accepted
        // without further checks.
        if (jobAndSex != 0)
        {
            CQ_BeginGame.instace.creatRole(jobAndSex, nameIn.text, rolePos);
            
            // The panel hides itself and clears the field after handing the data over, and the
            // next enable refills the field with a fresh random name.
            this.gameObject.SetActive(false);
            this.nameIn.text = null;
        }
        else
        {
            WW.Log.error("无法创建");
        }
    }

    /// <summary>
    /// 获取名字表的个数
    /// </summary>
    /// <param name="type">1：姓，2：男名，3：女名</param>
    /// <returns></returns>
    public int GetNameindex(int type)
    {
        // Returns the Id of the first row, in the dictionary's enumeration order, whose column for
        // the given type is null or empty, treating that row as the end of the column. If no row
        // has a gap, the row count is returned. Example: with rows enumerated in Id order and
        // surnames filled for Ids 1 to 80 but empty from 81 on, type 1 gives 81.
        Dictionary<int, WW.IReadSql> nameDic = WW.GameData.getInstance.getTableAllData<cq_info_suiname>(WW.TABLE_NAME.cq_info_suiname);
        foreach (cq_info_suiname item in nameDic.Values)
        {
            if (type == 1)
            {
                if (item.Surname == null || item.Surname == "")
                {
                    return item.Id;
                }
            }
            else if (type == 2)
            {
                if (item.Malename == null || item.Malename == "")
                {
                    return item.Id;
                }
            }
            else
            {
                if (item.Womenname == null || item.Womenname == "")
                {
                    return item.Id;
                }
            }
        }
        return nameDic.Count;
    }



    /// <summary>
    /// Builds a name from a random surname row and a random given-name row and writes it to nameIn.
    /// It reads jobAndSex only when it runs, so switching the combination does not change a name
    /// that is already shown.
    /// </summary>
    public void SuiJIName()
    {
        BriraTroHelper.instance.PlaySound(1);
        // Each count is one below the first empty Id, and Unity's integer Random.Range excludes
        // its upper bound, so the pick lies in 1 to count-1. Example: a first empty surname at Id
        // 81 gives nameXiNum 80 and a surname Id from 1 to 79.
        int nameXiNum = GetNameindex(1) - 1;
        int nameManNum = GetNameindex(2) - 1;
        int nameWomenNum = GetNameindex(3) - 1;

        int jobSex_1 = 1;
        if (jobAndSex != 0)
        {
            // Odd combinations give 1 and a male name, and even ones give 0 and a female name; for
            // example, jobAndSex 4 gives 0. With no combination set, the default of 1 picks a male
            // name.
            jobSex_1 = (jobAndSex % 2);
        }

        int _xingIndex = UnityEngine.Random.Range(1, nameXiNum);
        cq_info_suiname xingNameData = WW.GameData.getInstance.getTableByID<cq_info_suiname>(WW.TABLE_NAME.cq_info_suiname,  _xingIndex);
        _SuiJIName = xingNameData.Surname;

        if (jobSex_1 == 0)
        {
            WW.Log.error("女");
            int _NameIndex = UnityEngine.Random.Range(1, nameWomenNum);
            cq_info_suiname nameData = WW.GameData.getInstance.getTableByID<cq_info_suiname>(WW.TABLE_NAME.cq_info_suiname, _NameIndex);
            this._SuiJIName += nameData.Womenname;
        }
        else
        {
            WW.Log.error("男");
            int manNameIndex = UnityEngine.Random.Range(1, nameManNum);
            cq_info_suiname manNameData = WW.GameData.getInstance.getTableByID<cq_info_suiname>(WW.TABLE_NAME.cq_info_suiname, manNameIndex);
            this._SuiJIName += manNameData.Malename;
        }
        this.nameIn.text = _SuiJIName;
    }
    /// <summary>
    /// Hides the panel without creating anything; the typed name is replaced by a new random one on
    /// the next enable.
    /// </summary>
    public void Close()
    {
        BriraTroHelper.instance.PlaySound(1);
        this.gameObject.SetActive(false);
    }

    //判断选择的职业和性别
    public void JudegJobSex()
    {
        // Job toggle j (1 to 3) gives 2j-1 with toggle4 and 2j with toggle5; for example, toggle2
        // with toggle5 gives 4. A job without a sex toggle, or no job toggle at all, gives 0. If
        // several toggles are on, the earlier ones win.
        if (toggle1.isOn == true)
        {
            if (toggle4.isOn)
            {
                jobAndSex = 1;
            }
            else if (toggle5.isOn)
            {
                jobAndSex = 2;
            }
            else
            {
                jobAndSex = 0;
            }
        }
        else if (toggle2.isOn == true)
        {
            if (toggle4.isOn == true)
            {
                jobAndSex = 3;
            }
            else if (toggle5.isOn == true)
            {
                jobAndSex = 4;
            }
            else
            {
                jobAndSex = 0;
            }
        }
        else if (toggle3.isOn == true)
        {
            if (toggle4.isOn == true)
            {
                jobAndSex = 5;
            }
            else if (toggle5.isOn == true)
            {
                jobAndSex = 6;
            }
            else
            {
                jobAndSex = 0;
            }
        }
        else
        {
            jobAndSex = 0;
        }

    }

    //选择一号职业
    void jobToggle_1(bool value)
    {

        // Only the toggle being switched on acts. When setToggleBool switches the other toggles
        // off, their handlers are called with false and return here without doing anything.
        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 1;
            setToggleBool(true, false, false, false, false, false);
            onAwake(1);
        }
    }

    //职业2号
    void jobToggle_2(bool value)
    {
        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 2;
            setToggleBool(false, true, false, false, false, false);
            onAwake(2);
        }
    }

    //职业3号
    void jobToggle_3(bool value)
    {

        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 3;
            setToggleBool(false, false, true, false, false, false);
            onAwake(3);
        }
    }

    //职业4号
    void jobToggle_4(bool value)
    {
        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 4;
            setToggleBool(false, false, false, true, false, false);
            onAwake(4);
        }
    }

    //职业5号
    void jobToggle_5(bool value)
    {
        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 5;
            setToggleBool(false, false, false, false, true, false);
            onAwake(5);
        }
    }

    //职业6号
    void jobToggle_6(bool value)
    {
        if (value)
        {
            BriraTroHelper.instance.PlaySound(1);
            jobAndSex = 6;
            setToggleBool(false, false, false, false, false, true);
            onAwake(6);
        }
    }

    //设置选中职业变为被选中
    public void setToggleBool(bool isShow, bool isShow_2, bool isShow_3, bool isShow_4, bool isShow_5, bool isShow_6)
    {
        jobTypeToggleList[0].isOn = isShow;
        jobTypeToggleList[1].isOn = isShow_2;
        jobTypeToggleList[2].isOn = isShow_3;
        jobTypeToggleList[3].isOn = isShow_4;
        jobTypeToggleList[4].isOn = isShow_5;
        jobTypeToggleList[5].isOn = isShow_6;


        // Combinations 1-2, 3-4 and 5-6 each share one highlight image; for example, only isShow_4
        // true shows image 1. If every flag is false, the images keep their current state.
        if (isShow == true || isShow_2 == true)
        {
            setImageToggle(true, false, false);
        }
        else if (isShow_3 == true || isShow_4 == true)
        {
            setImageToggle(false, true, false);
        }
        else if (isShow_5 == true || isShow_6 == true)
        {
            setImageToggle(false, false, true);
        }
    }

    public void setImageToggle(bool isShow, bool isShow_2, bool isShow_3)
    {
        jobChooseImage[0].gameObject.SetActive(isShow);
        jobChooseImage[1].gameObject.SetActive(isShow_2);
        jobChooseImage[2].gameObject.SetActive(isShow_3);
    }


    /// <summary>
    /// Preview models cached by combination 1 to 6, so each prefab is loaded at most once and
    /// reused on later selections.
    /// </summary>
    public Dictionary<int, GameObject> myModel = new Dictionary<int, GameObject>();

    /// <summary>
    /// 显示选择模型
    /// </summary>
    /// <param name="type">职业和性别组合 1~6</param>
    public void onAwake(int type)
    {
        // Hides every cached model first so that only the selected one stays visible; a type
        // outside 1 to 6 leaves all models hidden.
        foreach (var item in myModel.Values)
        {
            item.SetActive(false);
        }
        // The six branches differ only in the cache key and the prefab path; the placement that
        // follows is the same for all of them.
        if (type == 1)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(1))
            {
                modelgame = myModel[1];
            }
            else
            {
                // Loaded on first use and stored under key 1; later calls take it from myModel.
                modelgame = GameAuxiliary.getPrefab("creatPlayer/zhanman");
                myModel.Add(1, modelgame);
            }
            modelgame.SetActive(true);
            // The parent is the modelGame field, not the local modelgame. Every model then gets
            // the same scale of 190, position and tilt, so each one appears at the same spot in
            // the UI.
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            // Children named blood and blood (2) are hidden when present; Find is given a plain
            // name, so only direct children match.
            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
        else if (type == 2)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(2))
            {
                modelgame = myModel[2];
            }
            else
            {
                modelgame = GameAuxiliary.getPrefab("creatPlayer/zhanmen");
                myModel.Add(2, modelgame);
            }
            modelgame.SetActive(true);
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
        else if (type == 3)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(3))
            {
                modelgame = myModel[3];
            }
            else
            {
                modelgame = GameAuxiliary.getPrefab("creatPlayer/faman");
                myModel.Add(3, modelgame);
            }
            modelgame.SetActive(true);
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
        else if (type == 4)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(4))
            {
                modelgame = myModel[4];
            }
            else
            {
                modelgame = GameAuxiliary.getPrefab("creatPlayer/famen");
                myModel.Add(4, modelgame);
            }
            modelgame.SetActive(true);
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
        else if (type == 5)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(5))
            {
                modelgame = myModel[5];
            }
            else
            {
                modelgame = GameAuxiliary.getPrefab("creatPlayer/daoman");
                myModel.Add(5, modelgame);
            }
            modelgame.SetActive(true);
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
        else if (type == 6)
        {
            GameObject modelgame = null;
            if (myModel.ContainsKey(6))
            {
                modelgame = myModel[6];
            }
            else
            {
                modelgame = GameAuxiliary.getPrefab("creatPlayer/daomen");
                myModel.Add(6, modelgame);
            }
            modelgame.SetActive(true);
            RectTransform rectTransform = modelGame.GetComponent<RectTransform>();
            modelgame.transform.SetParent(rectTransform);
            modelgame.transform.localScale = new UnityEngine.Vector3(190, 190, 190);
            modelgame.transform.localPosition = new UnityEngine.Vector3(16, -226, 0);
            modelgame.transform.localRotation = UnityEngine.Quaternion.Euler(8, -171, 0);

            if (modelgame.transform.Find("blood (2)") != null)
            {
                modelgame.transform.Find("blood (2)").gameObject.SetActive(false);
            }
            if (modelgame.transform.Find("blood") != null)
            {
                modelgame.transform.Find("blood").gameObject.SetActive(false);
            }
        }
    }

}
