/*
 * Drives the hero upgrade panel. init(hero) loads the model, icons, current and next-level stats,
 * and the cost rows. upButtonInit checks the cost against PadGameVariable.shuliao and gold,
 * deducts it, raises the level, sends save commands and re-runs init, then starts a one-second bar
 * fill that Update finishes. goldNeedToBe, goldNumBool and numType all parse the same DBStrengthen
 * cost string of '|'-separated "type#num" pairs, with type 1 drawn from shuliao and type 2 from
 * gold. init must run first, since the other methods read myHeroData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class strengUp : MonoBehaviour
{
    public Button closeButton;  //关闭按钮

    public Text nameText; //名称

    public Image headIcon;  //头像
    public Image zhuanzhuIcon; //所属转珠
    public Text levelNameText;  //等级文字文字
    public Text levelText; //等级
    public Text xiaohaoText; //消耗文字

    public Image levelIconProgress; //升级提示

    public GameObject attributteHp;  //属性文本
    public GameObject attributteDamage;
    public GameObject attributtePhyDef;

    public Button upButton; //升级按钮
    public Text upButtonText; //升级按钮

    public GameObject goldParent;  //消耗的物品

    public GameObject itModelGameParent; //模型的父亲
    /// <summary>
    /// Model instance owned by this panel; each init destroys the previous one before loading the
    /// next.
    /// </summary>
    private GameObject itModelGame; //模型

    /// <summary>
    /// Set only by init and read by every other method; it is null until init runs.
    /// </summary>
    private heroData myHeroData;


    /// <summary>
    /// While upAnim is true, Update adds frame time here and uses it directly as the fill amount,
    /// so the bar fills in about one second.
    /// </summary>
    private float upTime;
    private bool upAnim;

    //升级提示
    public GameObject chezhoa;

    //消耗
    public List<GameObject> heroItemGameList;

    /// <summary>
    /// Red-dot marker, shown only when a next level exists and both currencies cover its cost.
    /// </summary>
    public Image promptShow;

    void Start()
    {
        // The upgrade effect object stays hidden until a paid upgrade turns it on in upButtonInit.
        chezhoa.gameObject.SetActive(false);
        closeButton.onClick.AddListener(closeButtonInit);
        // The upgrade button is optional and is only wired when assigned.
        if (upButton != null)
        {
            upButton.onClick.AddListener(upButtonInit);
        }
        levelIconProgress.fillAmount = 0;
    }

    void Update()
    {
        if (upAnim)
        {
            upTime += Time.deltaTime;
            levelIconProgress.fillAmount = upTime;
            // The finish runs once: it clears the flags and bar, plays sound 2, and sets
            // PadGameVariable.isUplevel, which strengthening.OnDisable later reads and clears.
            if (upTime >= 1)
            {
                upAnim = false;
                upTime = 0;
                Log.log("=============升级成功");
                levelIconProgress.fillAmount = 0;
                chezhoa.gameObject.SetActive(false);
                SoundManager.Instance.PlayAudioEffect(2);
                PadGameVariable.isUplevel = true;
                UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(37));
            }
        }
    }

    public void init(heroData itHeroData)
    {
        myHeroData = itHeroData;

        DBInfocardnew itInfocardnew = DBInfocardnew.Get(itHeroData.Id);
        // setPromptShow reads myHeroData, so it has to come after the assignment above.
        setPromptShow();
        if (itModelGame != null)
        {
            Destroy(itModelGame);
        }
        itModelGame = GameAuxiliary.getPlayerfab("hero/" + itInfocardnew.model);
        itModelGame.transform.parent = itModelGameParent.transform;
        // Scale depends on arms: 1 parses the card's modelScale string, 4 uses 7, and every other
        // value uses 0.7.
        if (itInfocardnew.arms == 1)
        {
            itModelGame.transform.localScale = padGameSet.strReturnVector(itInfocardnew.modelScale);
        }
        else if (itInfocardnew.arms == 4)
        {
            itModelGame.transform.localScale = new Vector3(7, 7, 7);
        }
        else
        {
            itModelGame.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        }
        itModelGame.transform.localPosition = new Vector3(0, 0, 0);
        itModelGame.transform.localEulerAngles = new Vector3(0, -35, 0);

        // This bead row is keyed by 30000 plus the card id, not the arms value.
        DBPadbead itPadbead = DBPadbead.Get(30000 + itInfocardnew.id);
        zhuanzhuIcon.sprite = UtilPic.setUGUISprite("UI/zdui/" + itPadbead.icon);    //英雄所属转珠icon
        headIcon.sprite = UtilPic.setUGUISprite("UI/npc/" + itPadbead.bustIcon);    //英雄头像

        headIcon.SetNativeSize();


        nameText.text = itInfocardnew.name; //英雄名字
        levelNameText.text = GameMoreLanguage.getTranslationStrId(35); //等级文字
        xiaohaoText.text = GameMoreLanguage.getTranslationStrId(34); //消耗文字



        levelText.text = itHeroData.Level + ""; //等级

        //当前攻击属性
        DBInfocardatt itDBInfocardattNow = padGameSet.hero_att(itHeroData.Id, itHeroData.Level);
        //升级后攻击属性
        DBInfocardatt itDBInfocardattNext = padGameSet.hero_att(itHeroData.Id, itHeroData.Level + 1);

        // Each attribute object needs at least three Text children: 0 is the label, 1 the current
        // value and 2 the next-level value.
        attributteHp.transform.GetChild(0).GetComponent<Text>().text = "生命值"; //生命值文字
        attributteHp.transform.GetChild(1).GetComponent<Text>().text = itDBInfocardattNow.hp + ""; //生命值

        attributteDamage.transform.GetChild(0).GetComponent<Text>().text = "攻击力"; //攻击力文字
        attributteDamage.transform.GetChild(1).GetComponent<Text>().text = itDBInfocardattNow.attack + ""; //攻击力

        attributtePhyDef.transform.GetChild(0).GetComponent<Text>().text = "防御值"; //防御值文字
        attributtePhyDef.transform.GetChild(1).GetComponent<Text>().text = itDBInfocardattNow.phyDef + ""; //防御值

        // A null next-level record is treated as max level. That branch hides the cost rows,
        // writes Max, and never calls goldNeedToBe.
        if (itDBInfocardattNext != null) //有下一级
        {
            attributteHp.transform.GetChild(2).GetComponent<Text>().text = itDBInfocardattNext.hp + "";
            attributteHp.transform.GetChild(2).GetComponent<Text>().color = GameColor.getColor(colorType.Green);

            attributteDamage.transform.GetChild(2).GetComponent<Text>().text = itDBInfocardattNext.attack + ""; //攻击力
            attributteDamage.transform.GetChild(2).GetComponent<Text>().color = GameColor.getColor(colorType.Green);

            attributtePhyDef.transform.GetChild(2).GetComponent<Text>().text = itDBInfocardattNext.phyDef + ""; //防御值
            attributtePhyDef.transform.GetChild(2).GetComponent<Text>().color = GameColor.getColor(colorType.Green);

            upButtonText.text = GameMoreLanguage.getTranslationStrId(36);
            goldNeedToBe();
        }
        else
        {

            // Only the pooled rows are hidden here; goldParent keeps whatever active state it had
            // before.
            for (int j = 0; j < heroItemGameList.Count; j++)
            {
                heroItemGameList[j].SetActive(false);
            }


            attributteHp.transform.GetChild(2).GetComponent<Text>().text = "Max";
            attributteDamage.transform.GetChild(2).GetComponent<Text>().text = "Max";
            attributtePhyDef.transform.GetChild(2).GetComponent<Text>().text = "Max";

            upButtonText.text = "Max";

        }
    }



    public void goldNeedToBe()
    {
        //关闭物品///

        for (int j = 0; j < heroItemGameList.Count; j++)
        {
            heroItemGameList[j].SetActive(false);
        }

        DBInfocardnew itDBInfocardnew = DBInfocardnew.Get(myHeroData.Id);
        // Cost comes from the row for the hero's arms and current level. For example, "1#20|2#500"
        // yields two rows: 20 of type 1 and 500 of type 2.
        DBStrengthen itDBStrengthen = padGameSet.hero_streng(itDBInfocardnew.arms, myHeroData.Level);
        if (itDBStrengthen != null)
        {
            string[] needStrs = UtilTools.splitStrs(itDBStrengthen.cost, '|');
            goldParent.SetActive(true);
            //显示出来///
            int m = 0;
            foreach (string needStr in needStrs)
            {
                // Each cost entry must split into at least two integers, type then amount.
                int[] needTypeAndNum = UtilTools.splitInts(needStr, '#');
                int type = needTypeAndNum[0];
                int num = needTypeAndNum[1];
                GameObject itGoldShowGame = null;
                // Pooled rows are reused by position, and a new strengUpGold instance is appended
                // to the pool only when the cost has more entries than the pool holds.
                if (m < heroItemGameList.Count)
                {
                    itGoldShowGame = heroItemGameList[m];
                }
                else
                {
                    itGoldShowGame = GameAuxiliary.getPlayerfab("ui/strengUpGold");
                    itGoldShowGame.name = "strengUpGold";
                    heroItemGameList.Add(itGoldShowGame);
                }



                itGoldShowGame.SetActive(true);
                itGoldShowGame.transform.SetParent(goldParent.transform);
                // Position and scale are reset after reparenting so reused and new rows line up
                // the same way.
                itGoldShowGame.transform.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                itGoldShowGame.transform.localScale = new Vector3(0.75f, 0.75f, 1f); ;

                itGoldShowGame.GetComponent<strengUpGold>().init(type, num);

                m++;
            }
        }
        else
        {
            // With no cost row for this arms and level, the whole cost area is hidden.
            goldParent.SetActive(false);
        }
    }



    public void upButtonInit()
    {
        strengthening itStrengthening;
        // A missing next-level record means max level, which drops to the Max tip at the end.
        DBInfocardatt itDBInfocardatt = padGameSet.hero_att(myHeroData.Id, myHeroData.Level + 1);
        if (itDBInfocardatt != null)
        {
            DBInfocardnew itDBInfocardnew = DBInfocardnew.Get(myHeroData.Id);
            DBStrengthen itDBStrengthen = padGameSet.hero_streng(itDBInfocardnew.arms, myHeroData.Level);
            // goldNumBool and the deductions below read the same current-level cost, so what is
            // checked is what is charged.
            if (goldNumBool(itDBStrengthen) == true)
            {
                SdkManager.Instance.CountUmeng(8);
                SdkManager.Instance.CountUmeng(87);
                Log.log("升级成功");
                chezhoa.gameObject.SetActive(true);

                // numType returns 0 for a type absent from the cost, so that currency is left
                // unchanged.
                PadGameVariable.shuliao -= numType(itDBStrengthen, 1);
                PadGameVariable.gold -= numType(itDBStrengthen, 2);
                // The level raise and its save happen only if the hero is in heroDataList, but the
                // currency deduction and currency save below happen regardless.
                if (PadGameVariable.heroDataList.ContainsKey(myHeroData.Id))
                {
                    PadGameVariable.heroDataList[myHeroData.Id].Level += 1;

                    JsonCommand cmd = new JsonCommand("army.armyUserDataSave");
                    cmd.appendParam("userId", PadGameVariable.userId);
                    cmd.appendParam("keySet", "heroDataList");
                    // The list is serialized after the level increment, so the save carries the
                    // new level.
                    cmd.appendParam("valueSet", padGameData.saveHeroDataList());
                    GameAuxiliary.sendDataWait(cmd, this.armyUserDataSave_BlackCall);

                    // Extra analytics events fire when the new level is exactly 3, 6 or 9.
                    if (PadGameVariable.heroDataList[myHeroData.Id].Level == 3)
                    {
                        SdkManager.Instance.CountUmeng(88);
                    }
                    else if (PadGameVariable.heroDataList[myHeroData.Id].Level == 6)
                    {
                        SdkManager.Instance.CountUmeng(89);
                    }
                    else if (PadGameVariable.heroDataList[myHeroData.Id].Level == 9)
                    {
                        SdkManager.Instance.CountUmeng(90);
                    }
                    // Re-running init redraws stats, cost rows and the red dot for the new level.
                    init(PadGameVariable.heroDataList[myHeroData.Id]);
                }

                JsonCommand cmds = new JsonCommand("army.armyUserDataSave");
                cmds.appendParam("userId", PadGameVariable.userId);
                cmds.appendParam("keySet", "currency");
                cmds.appendParam("valueSet", padGameData.saveCurrency());
                GameAuxiliary.sendDataWait(cmds, this.armyUserDataSave_BlackCall_cur);


                // The bar animation starts only after the data changes above; Update completes it.
                upAnim = true;
                if (chooseView._instance != null)
                {
                    chooseView._instance.setGoldNum();
                }


                // Currency counts shown on other open views are refreshed after the deduction.
                itStrengthening = FindObjectOfType<strengthening>();
                if (itStrengthening != null)
                {
                    itStrengthening.setGoldNum();
                }

                if (chooseView._instance != null)
                {
                    chooseView._instance.upgradePromptShow();

                }

            }
            else
            {
                UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(38));
            }
        }
        else
        {
            UGUIUtilTips.showTips("Max");
        }

        // This runs on every path, including max level and too little currency, so the hero list
        // is always rebuilt and the guide view hidden.
        itStrengthening = FindObjectOfType<strengthening>();
        if (itStrengthening != null)
        {
            itStrengthening.createHeroItem();
            itStrengthening.clsoenoviceViewGame_1();
        }

        // One second later, if padnovice.havaNoviceType(13) returns 1, guide step 13 is completed
        // and step 16 opened.
        DTime.ExecuteAfterSeconds(1, () =>
        {
            if (padnovice.havaNoviceType(13) == 1)
            {
                padnovice.setCompleteNoviceData_2(13);
                padnovice.openCompleteNoviceData_2(16);
                if (chooseView._instance != null)
                {
                    chooseView._instance.isNovice();
                }
            }

        });
    }

    /// <summary>
    /// Both save callbacks only log and hand back the server's success flag; neither undoes local
    /// changes on failure.
    /// </summary>
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }

    public bool armyUserDataSave_BlackCall_cur(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 货币是否足够
    /// </summary>
    /// <param name="itDBStrengthen"></param>
    /// <returns></returns>
    public bool goldNumBool(DBStrengthen itDBStrengthen)
    {
        // Both costs must be covered. For example, with "1#20|2#500", shuliao 30 and gold 400, the
        // gold check fails and the result is false.
        if (numType(itDBStrengthen, 1) <= PadGameVariable.shuliao && numType(itDBStrengthen, 2) <= PadGameVariable.gold)
        {

            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the amount of the first entry whose type matches, or 0 if none does. For example,
    /// with "1#20|2#500", type 2 gives 500 and type 3 gives 0.
    /// </summary>
    public int numType(DBStrengthen itDBStrengthen, int _type)
    {
        string[] needStrs = UtilTools.splitStrs(itDBStrengthen.cost, '|');
        foreach (string needStr in needStrs)
        {
            int[] needTypeAndNum = UtilTools.splitInts(needStr, '#');
            int type = needTypeAndNum[0];
            int num = needTypeAndNum[1];
            if (type == _type)
            {
                return num;
            }
        }
        return 0;
    }


    public void closeButtonInit()
    {
        // Only the hero list is rebuilt here; hiding this panel is left to the button's other
        // handlers.
        strengthening itStrengthening = FindObjectOfType<strengthening>();
        if (itStrengthening != null)
        {
            itStrengthening.createHeroItem();
        }
    }

    //小红球提示
    public void setPromptShow()
    {
        // The marker is hidden first, then shown only if the same max-level and currency checks
        // used by upButtonInit both pass.
        promptShow.gameObject.SetActive(false);

        DBInfocardatt itDBInfocardatt = padGameSet.hero_att(myHeroData.Id, myHeroData.Level + 1);
        if (itDBInfocardatt != null)
        {
            DBInfocardnew itDBInfocardnew = DBInfocardnew.Get(myHeroData.Id);
            DBStrengthen itDBStrengthen = padGameSet.hero_streng(itDBInfocardnew.arms, myHeroData.Level);
            if (goldNumBool(itDBStrengthen) == true)
            {
                promptShow.gameObject.SetActive(true);
            }
        }
    }
}
