/*
 * Runs the chapter map screen. Each page from 0 to theLabelNumMax - 1 shows six DBInfochapter
 * stages in table order as pooled checkpointItem objects placed by listItemPos. Start registers
 * the buttons, then Resetinit picks the opening page from the number of cleared stages before
 * calling init. init rebuilds the page and sums its medals, then fengyeLeftRight lights an arrow
 * when another page has an unclaimed DBChapterPrice reward whose starLevel is met. The current
 * page is mirrored in PadGameVariable.theLabelNum, and goldNumToObtain animates gold gains into
 * the gold label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using lormeNia;


public class checkpoint : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the most recently started instance; it is null before any Start runs.
    /// </summary>
    public static checkpoint _instance;

    //章节名称
    public Text chapterTitle;

    //体力显示文字
    public Text strengthLabel;

    //xiangmuItem
    public GameObject checkpointItemParent;

    //章节领取勋章奖励的按钮
    public Button medalButton;
    public Image medalIcon;
    public Text medalText;

    public Button strengButton;
    public Image strengIcon;
    public Text strengText;

    //进入游戏UI
    public GameObject checkpointEnterGame;
    public GameObject medalrewardGame;

    //金币显示
    public GameObject itGoldGame;
    public Image goldIcon;
    public Text goldNumText;

    //强化显示
    public GameObject strengthening;

    //新手引导 显示的UI
    public GameObject noviceViewGame;
    public GameObject noviceViewGame_1;

    //章节标题标签
    public int theLabelNum;
    //章节列表
    public Button leftButton;
    public Button righeButton;
    //章节奖品当前的一个章节所取得勋章
    private int chapterXunZhangNum;

    /// <summary>
    /// Pool of stage items. init reuses them in order and appends new instances when a page needs
    /// more.
    /// </summary>
    public List<GameObject> itemGameList;
    /// <summary>
    /// Route backgrounds; xianluGameListShow indexes the first three.
    /// </summary>
    public List<GameObject> xianluGameList;

    //体力显示界面
    public GameObject strengthEnterView;

    //提醒点击
    public Image promptShowLeft;
    public Image promptShowRight;

    //设置
    public Button shezhiButton;

    private void Start()
    {
        // Assigned before any other set-up step.
        _instance = this;

        // 初始化注册按钮
        if (medalButton != null)
        {
            medalButton.onClick.AddListener(medalButtonInit);
        }

        if (leftButton != null)
        {
            leftButton.onClick.AddListener(leftButtonInit);
        }

        if (righeButton != null)
        {
            righeButton.onClick.AddListener(righeButtonInit);
        }

        if (strengButton != null)
        {
            strengButton.onClick.AddListener(strengButtonInit);
        }


        if (shezhiButton != null)
        {
            shezhiButton.onClick.AddListener(shezhiButtonInit);
        }

        setCheckpointEnterGameBool(false);

        // Resetinit must run before leftrigheButtonInit, which reads the page that Resetinit
        // picks.
        Resetinit();

        leftrigheButtonInit();

        setGoldNum();

        setStrengthNum();

        // setCheckpointEnterGameBool only hides the guide when it shows the entry panel, so Start
        // hides it here; isNovice can show it again.
        noviceViewGame.SetActive(false);

        chapterTitle.text = "chapter";
    }

    /// <summary>
    /// Number of pages. The arrow buttons, the fallback page search and fengyeLeftRight all stop
    /// below this value.
    /// </summary>
    int theLabelNumMax = 10;



    void Resetinit()
    {
        Log.log("已经通过的关卡数" + PadGameVariable.checkpointIdList.Count);

        // Cleared stages 0 to 5 open page 0, and 6 to 11 open page 1. The later loop keeps the
        // last index whose range contains the count, up to the last page.
        if (PadGameVariable.checkpointIdList.Count < 6)
        {
            theLabelNum = 0;
        }
        else if (PadGameVariable.checkpointIdList.Count >= 6 && PadGameVariable.checkpointIdList.Count < 12)
        {
            theLabelNum = 1;
        }
        else
        {
            List<DBInfochapter> itDBInfochapterall = DBInfochapter.Get();
            int itConut = 0;
            foreach (DBInfochapter item in itDBInfochapterall)
            {
                // Example: 20 cleared stages match both 2 (12 to 23) and 3 (18 to 35), and 3 is
                // kept. Only indices below 10 and below the DBInfochapter row count are tried.
                // When none matches, as with 120 cleared stages, theLabelNum keeps its earlier
                // value.
                if (itConut < theLabelNumMax && PadGameVariable.checkpointIdList.Count >= (6 * itConut) && PadGameVariable.checkpointIdList.Count < (12 * itConut))
                {
                    theLabelNum = itConut;
                }
                itConut++;
            }
        }

        init(theLabelNum);
        PadGameVariable.theLabelNum = theLabelNum;
    }

    //提示新手
    public void isNovice()
    {
        Log.log("指引引导22222");

        // Shows the guide unless novice step 1 reports state 2. The guide is placed at the list
        // position of chapter row 91001 and shows the text of DBNovice row 1.
        if (padnovice.havaNoviceType(1) != 2)
        {
            Log.log("指引引导33333");
            noviceViewGame.SetActive(true);
            DBInfochapter itDBInfochapter_itDBInfochapter = DBInfochapter.Get(91001);

            noviceViewGame.GetComponent<RectTransform>().localPosition = padGameSet.strReturnVector(itDBInfochapter_itDBInfochapter.listItemPos);

            noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(1).instru;
        }
    }

    /// <summary>
    /// 左按钮被点击
    /// </summary>
    public void leftButtonInit()
    {
        // Bounded at page 0, so further clicks do nothing and play no sound.
        if (theLabelNum > 0)
        {
            SoundManager.Instance.PlayAudioEffect(1);
            theLabelNum--;
            PadGameVariable.theLabelNum = theLabelNum;
            leftrigheButtonInit();
            init(theLabelNum);
        }
    }

    /// <summary>
    /// 右按钮被点击
    /// </summary>
    public void righeButtonInit()
    {
        // Stops at theLabelNumMax - 1. The global page copy is updated before the arrows and the
        // page are rebuilt.
        if (theLabelNum < (theLabelNumMax - 1))
        {
            SoundManager.Instance.PlayAudioEffect(1);
            theLabelNum++;
            PadGameVariable.theLabelNum = theLabelNum;
            leftrigheButtonInit();
            init(theLabelNum);
        }
       
    }

    /// <summary>
    /// 根据当前的theLabelNum显示左右按钮
    /// </summary>
    public void leftrigheButtonInit()
    {
        if (theLabelNum == 0)
        {
            leftButton.gameObject.SetActive(false);
            righeButton.gameObject.SetActive(true);
        }
        else if (theLabelNum == (theLabelNumMax - 1))
        {
            leftButton.gameObject.SetActive(true);
            righeButton.gameObject.SetActive(false);
        }
        else
        {
            leftButton.gameObject.SetActive(true);
            righeButton.gameObject.SetActive(true);
        }

    }




    public void init(int num)
    {
        // Every item is hidden first, so slots left over from a page with more items do not stay
        // on screen.
        for (int i = 0; i < itemGameList.Count; i++)
        {
            itemGameList[i].SetActive(false);
        }

        PadGameVariable.theLabelNum = num;
        List<DBInfochapter> itDBInfochapterall = DBInfochapter.Get();

        int itCount = 0;

        // The branches read the field theLabelNum rather than num; the calls in this class pass
        // the field, so the two agree. Page 0 shows route 0, odd pages show route 1, and even
        // pages from 2 show route 2.
        if (theLabelNum == 0)
        {
            xianluGameListShow(true, false, false);
        }
        else if (theLabelNum == 1)
        {
            xianluGameListShow(false, true, false);
        }
        else if (theLabelNum == 2)
        {
            xianluGameListShow(false, false, true);
        }
        else if (theLabelNum == 3)
        {
            xianluGameListShow(false, true, false);
        }
        else if (theLabelNum == 4)
        {
            xianluGameListShow(false, false, true);
        }
        else if (theLabelNum == 5)
        {
            xianluGameListShow(false, true, false);
        }
        else if (theLabelNum == 6)
        {
            xianluGameListShow(false, false, true);
        }
        else if (theLabelNum == 7)
        {
            xianluGameListShow(false, true, false);
        }
        else if (theLabelNum == 8)
        {
            xianluGameListShow(false, false, true);
        }
        else if (theLabelNum == 7)
        {
            xianluGameListShow(false, true, false);
        }
        else if (theLabelNum == 8)
        {
            xianluGameListShow(false, false, true);
        }
        else if (theLabelNum == 9)
        {
            xianluGameListShow(false, true, false);
        }
        else
        {
            xianluGameListShow(false, false, true);
        }
        
        // Page n covers table rows 6n to 6n + 5. For example, page 2 has itCount 18 and keeps
        // nubCount 12 to 17.
        itCount = (theLabelNum + 1) * 6;

        int nubCount = 0;
        int itemNumber = 0;

        chapterXunZhangNum = 0;
        foreach (DBInfochapter itDBInfochapter in itDBInfochapterall)
        {
            if ((nubCount > (itCount - 6 - 1)) && nubCount < itCount)
            {
                // 被解锁的物品单位
                GameObject itemGame = null; 
                // Pooled items are reused in order, and the prefab is instantiated only when the
                // pool runs out, so the list grows to the size of the largest page shown.
                if (itemNumber < itemGameList.Count)
                {
                    itemGame = itemGameList[itemNumber];
                }
                else
                {
                    itemGame = GameAuxiliary.getPlayerfab("ui/checkpointItem");
                    itemGameList.Add(itemGame);
                }

                itemGame.name = "checkpointItem";
                // SetParent keeps the world transform by default, so the local scale is reset to
                // one afterwards.
                itemGame.transform.SetParent(checkpointItemParent.transform);
                itemGame.transform.localScale = new Vector3(1, 1, 1);

                itemGame.GetComponent<RectTransform>().localPosition = padGameSet.strReturnVector(itDBInfochapter.listItemPos);
                itemGame.SetActive(true);

                checkpointItem itCheckpointItem = itemGame.GetComponent<checkpointItem>();
                if (itCheckpointItem != null)
                {
                    itCheckpointItem.init(itDBInfochapter);
                }

                if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
                {
                    // Medals for a cleared stage are the sum of its three star values; stages not
                    // in checkpointIdList add nothing.
                    int xunzhangCount = PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_1 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_2 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_3;
                    chapterXunZhangNum = chapterXunZhangNum + xunzhangCount;
                }
                itemNumber++;
            }
            nubCount++;
        }

        setchapterXunZhangNum();
    }

    // 设置章节进度条的勋章显示
    public void setchapterXunZhangNum()
    {
        // chooseView is updated only when its instance exists; the arrow check runs either way.
        if(chooseView._instance != null)
        {
            chooseView._instance.setchapterXunZhangNum();
        }

        fengyeLeftRight();      
    }


    /// <summary>
    /// 计算页面的左右提示箭头是否显示
    /// </summary>
    public void fengyeLeftRight()
    {
        // Both hints start hidden and are only ever switched on. Left covers pages before
        // PadGameVariable.theLabelNum, and right covers pages after it up to theLabelNumMax - 1.
        // Page i lights its side when a DBChapterPrice row for chapter i + 1 is missing from
        // haveToreceiveMedal and the page's medal total reaches that row's starLevel.
        promptShowLeft.gameObject.SetActive(false);
        promptShowRight.gameObject.SetActive(false);

        List<DBChapterPrice> itDBChapterPriceAll = DBChapterPrice.Get();

        //左边的箭头和右边的箭头
        for (int i = 0; i < PadGameVariable.theLabelNum; i++)
        {
            Log.log("=========left" + i);
            foreach (DBChapterPrice itDBChapterPrice in itDBChapterPriceAll)
            {
                //章节当前勋章数
                int dangqianXunzhangNum = dangqiagXunZhangNum(i);
                
                if ((i + 1)== itDBChapterPrice.chapter)
                {
                    if (!PadGameVariable.haveToreceiveMedal.ContainsKey(itDBChapterPrice.id) && dangqianXunzhangNum >= itDBChapterPrice.starLevel)
                    {
                        Log.log("===============左 按钮有 可领取");
                        promptShowLeft.gameObject.SetActive(true);
                    }
                }
            }
        }



        //左边的箭头和右边的箭头
        for (int i = (PadGameVariable.theLabelNum + 1); i < theLabelNumMax; i++)
        {
            Log.log("=========right" + i);
            foreach (DBChapterPrice itDBChapterPrice in itDBChapterPriceAll)
            {
                int dangqianXunzhangNum = dangqiagXunZhangNum(i);
             
                if ((i + 1) == itDBChapterPrice.chapter)
                {
                    if (!PadGameVariable.haveToreceiveMedal.ContainsKey(itDBChapterPrice.id) && dangqianXunzhangNum >= itDBChapterPrice.starLevel)
                    {
                        Log.log("===============右 按钮有 可领取");
                        promptShowRight.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    //按照当前选择的章节计算有几枚勋章
    public int dangqiagXunZhangNum(int theLabelNum)
    {
        // The parameter hides the field of the same name, so the page counted is the argument. The
        // window and star sum match init, but no UI is touched.
        List<DBInfochapter> itDBInfochapterall = DBInfochapter.Get();

        int itCount = 0;

        itCount = (theLabelNum + 1) * 6;

        int nubCount = 0;

        int chapterNemd3 = 0;
        foreach (DBInfochapter itDBInfochapter in itDBInfochapterall)
        {
            if ((nubCount > (itCount - 6 - 1)) && nubCount < itCount)
            {
                if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
                {
                    int xunzhangCount = PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_1 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_2 + PadGameVariable.checkpointIdList[itDBInfochapter.id].Star_3;
                    chapterNemd3 = chapterNemd3 + xunzhangCount;
                }
            }
            nubCount++;
        }

        return chapterNemd3;
    }


    //设置章节勋章的分母
    public int getNextMedalNum(int num)
    {
        List<DBChapterPrice> itDBChapterPriceAll = DBChapterPrice.Get();

        // Works from the field theLabelNum. The start value is the starLevel of DBChapterPrice row
        // 1 for page 0, row 4 for page 1, and row theLabelNum * 3 + 1 after that, for example row
        // 7 for page 2.
        int medaliNum = 0;
        if (theLabelNum == 0)
        {
            medaliNum = DBChapterPrice.Get(1).starLevel;
        }
        else if (theLabelNum == 1)
        {
            medaliNum = DBChapterPrice.Get(4).starLevel;
        }
        else
        {
            medaliNum = DBChapterPrice.Get(theLabelNum * 3 + 1).starLevel;
        }

        // Rows are scanned in table order, so the last claimed row of this chapter decides the
        // result. Example: with nine rows and this chapter's rows at indices 3 and 4 claimed, i +
        // 1 = 5 < 8, so the result is the starLevel at index 5.
        for (int i = 0; i < itDBChapterPriceAll.Count; i++)
        {
            if ((theLabelNum + 1) == itDBChapterPriceAll[i].chapter)
            {
                if (PadGameVariable.haveToreceiveMedal.ContainsKey(itDBChapterPriceAll[i].id))
                {
                    if (i + 1 < itDBChapterPriceAll.Count - 1)
                    {
                        medaliNum = itDBChapterPriceAll[i + 1].starLevel;
                    }
                    else
                    {
                        medaliNum = itDBChapterPriceAll[i].starLevel;
                    }
                }
            }
        }
        return medaliNum;

    }

    //设置处理
    public void setStrengthNum()
    {
        // Shows strengNum, a slash, and the values field of DBPadconfig row 18.
        strengthLabel.text = (PadGameVariable.strengNum).ToString() + "/" + DBPadconfig.Get(18).values;
    }

    /// <summary>
    /// 按照目前的章节领取 对应的章节奖励
    /// </summary>
    public void medalButtonInit()
    {
        Log.log("点击勋章按钮");

        // The panel is shown before init, so the medalreward component on it receives the current
        // page.
        setMedalrewardGame(true);

        medalreward itMedalreward = medalrewardGame.GetComponent<medalreward>();
        if (itMedalreward != null)
        {
            itMedalreward.init(theLabelNum);
        }
    }

    //点击强化按钮显示强化界面
    public void strengButtonInit()
    {
        setStrengtheningView(true);

        Log.log("点击强化");
    }

    /// <summary>
    /// 显示金币=
    /// </summary>
    public void setGoldNum()
    {
        goldNumText.text = PadGameVariable.gold + "";
    }

    /// <summary>
    /// 从itgame点  飞出金币到金币按钮
    /// </summary>
    /// <param name="itgame"></param>
    /// <param name="goldNum"></param>
    public void goldNumToObtain(GameObject itgame, int goldNum)
    {
        //飞行消耗时间
        float itTime = 0.5f;

        // The gold icon's world position is taken once and used as the target for every coin.
        Vector3 itGoalFromPos = goldIcon.transform.position;

        int itFlyCount = CaculateResCount2IconNum(goldNum);

        // The gold total is credited at once; the label catches up through the delayed steps
        // below.
        PadGameVariable.gold = PadGameVariable.gold + goldNum;

        for (int i = 0; i < itFlyCount; i++)
        {
            GameObject itMacth = dianPrefabPool.GetInstance().GetObj("trick/flyGold");
            itMacth.transform.SetParent(itGoldGame.transform);
            itMacth.transform.position = itgame.transform.position;

            Vector3 itMacthlocalPisition = itMacth.transform.localPosition;
            // Random.Range with ints excludes the maximum, so each coin starts 0 to 29 units right
            // and 20 to 99 units up from itgame in the local space of itGoldGame.
            int randomY = UnityEngine.Random.Range(20, 100);
            int randomX = UnityEngine.Random.Range(0, 30);
            itMacthlocalPisition.x += randomX;
            itMacthlocalPisition.y += randomY;
            itMacth.transform.localPosition = itMacthlocalPisition;

            iTween.MoveTo(itMacth, iTween.Hash("time", itTime, "position", itGoalFromPos, "easetype", iTween.EaseType.easeInOutCubic));

            // itMacth is declared inside the loop, so each callback destroys its own coin when its
            // 0.5 s flight ends.
            DTime.ExecuteAfterSeconds(itTime,()=> 
            {
                UnityEngine.Object.Destroy(itMacth);
            });

        }

        DTime.ExecuteAfterSeconds(itTime, () =>
        {
            StartToShake();

            // After the flight, the label counts up from the pre-gain total in ten steps 0.1 s
            // apart, re-derived by subtracting goldNum. Example: 100 gold plus 50 shows 105, 110
            // and so on up to 150. F0 rounds fractional steps, and the shared count advances once
            // per step callback.
            int _gold = PadGameVariable.gold - goldNum;
            float canZhi = goldNum / 10f;
            int count = 0;
            for (int i = 0; i < 10; i++)
            {
                DTime.ExecuteAfterSeconds(0.1f * i, () =>
                {
                    count++;
                    goldNumText.text = (_gold + canZhi * count).ToString("F0");
                });

            }
        });

        // At 1 s the tip appears, the label is set to the exact total and shaking stops. The
        // count-up steps run until 1.4 s, and the last one writes that same total if gold has not
        // changed meanwhile.
        DTime.ExecuteAfterSeconds(itTime + 0.5f, () =>
        {
            UGUIUtilTips.showTips("gold+"+goldNum);
            setGoldNum();
            StopShaking();
        });
    }

    protected readonly Vector3 iconShakeScale = new Vector3(1.2f, 1.2f, 1.2f);

    public void StartToShake()
    {
        if (null != goldIcon)
        {
            // Scale is reset to one before SetStartToCurrentValue, so the ping-pong always runs
            // between 1 and 1.2 with 0.07 s per swing.
            goldIcon.gameObject.transform.localScale = Vector3.one;
            var tween = TweenScale.Begin(goldIcon.gameObject, 0.07f, iconShakeScale);
            tween.style = UITweener.Style.PingPong;
            tween.SetStartToCurrentValue();
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    public void StopShaking()
    {
        if (null != goldIcon)
        {
            // Disables the TweenScale found on the icon, if any, then forces the scale back to
            // one.
            var tween = goldIcon.gameObject.GetComponent<TweenScale>();
            if (null != tween)
                tween.enabled = false;

            goldIcon.gameObject.transform.localScale = Vector3.one;
        }
    }

       /// <summary>
       /// 根据计算有几个金币
       /// </summary>
       /// <param name="count"></param>
       /// <returns></returns>
    public static int CaculateResCount2IconNum(int count)
    {
        // Under 10000, the count is 5 plus whole thousands: 0 gives 5, 2500 gives 7 and 9999 gives
        // 14. From 10000, it is 15 plus whole ten-thousands, capped at 40: 10000 gives 16 and
        // 250000 gives 40. Negative amounts lower the result, and a result of zero or less flies
        // no coins.
        int iconNum = 0;

        if (count < 10000)
        {
            iconNum = 5 + count / 1000;
        }
        else
        {
            iconNum = Mathf.Min(15 + count / 10000, 40);
        }

        return iconNum;
    }

    public void setCheckpointEnterGameBool(bool isShow)
    {
        // Showing the entry panel also hides the novice guide; hiding the panel leaves the guide
        // as it is.
        checkpointEnterGame.SetActive(isShow);

        if (isShow == true)
        {
            noviceViewGame.gameObject.SetActive(false);
        }
    }
    public void setMedalrewardGame(bool isShow)
    {
        medalrewardGame.SetActive(isShow);
    }

    public void setStrengtheningView(bool isShow)
    {
        this.strengthening.SetActive(isShow);
    }

    public void xianluGameListShow(bool isShow, bool isShow_2, bool isShow_3)
    {
        // Needs at least three entries; init always passes exactly one true flag.
        xianluGameList[0].SetActive(isShow);
        xianluGameList[1].SetActive(isShow_2);
        xianluGameList[2].SetActive(isShow_3);
    }


    public void setStrengthEnterViewShow(bool isShow)
    {
        strengthEnterView.SetActive(isShow);
    }

    private void shezhiButtonInit()
    {
        // Settings are handed to chooseView; nothing happens when its instance is absent.
        if (chooseView._instance != null)
        {
            chooseView._instance.privacyShow();
        }
    }

}
