/*
 * One medal reward row. init loads its DBChapterPrice record and reward list, works out the row
 * state from the player's stars, and draws the reward icons. progressType is 1 when there are too
 * few stars (go button), 2 when claimable (claim button and red dot), or 3 when the id is already
 * in PadGameVariable.haveToreceiveMedal (grey button). receiveInit acts on that state: a claim
 * grants the rewards, records and saves the id, refreshes other panels and reruns receiveType to
 * redraw the row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
/// <summary> 奖章奖励界面显示获取奖章奖励列表 19/9/3  </summary>
public class medalrewardItem : MonoBehaviour
{
    /// <summary>
    /// Pooled reward icons. setRewardNum indexes this list by reward position, so it relies on init
    /// having filled it in the same order.
    /// </summary>
    public List<GameObject> priceTypeListGame;
    public GameObject priceTypeListParent;
    //说明文本
    public Text instructionsText;
    //进度
    public Text progressNum;
    public Button receive;
    public Button weiwanchen;
    public Text weiwanchenText;
    public Text receiveText;
    //领取按钮是灰色的状态
    public GameObject receiveButtonGray;
    public Text receiveTextGray;
    //当前的数据
    DBChapterPrice myDBChapterPrice;
    //我在第几个界面的列表
    int mytheLabelNum;
    /// <summary>
    /// 0.没有，1.未完成，2.可领取，3.已领取"
    /// </summary>
    public int progressType = 1;
    //提示
    public Image promptShow;
    /// <summary>
    /// Start   
    /// </summary> 
    void Start()
    {
        receive.onClick.AddListener(receiveInit);
        // Both buttons share one handler, and receiveInit branches on progressType.
        weiwanchen.onClick.AddListener(receiveInit);
    }
    /// <summary>
    /// 显示单个奖章奖励
    /// </summary>
    /// <param name="id">奖励的id</param>
    /// <param name="theLabelNum">在第几个界面</param>
    public void init(int id, int theLabelNum)
    {

        DBChapterPrice itDBChapterPrice = DBChapterPrice.Get(id);
        // Must be set before receiveType runs, because receiveType reads its id and starLevel.
        myDBChapterPrice = itDBChapterPrice;
        DBStoryprice theDBStoryprice = DBStoryprice.Get(itDBChapterPrice.priceId);
        mytheLabelNum = theLabelNum;
        receiveType(theLabelNum);
        //清空  
        for (int i = 0; i < priceTypeListGame.Count; i++)
        {
            priceTypeListGame[i].SetActive(false);
        }
        // Same 'type#amount' format as the other reward lists. Icons reuse pooled objects by index
        // or instantiate ui/rewardItem_2 at 0.7 scale, and surplus pooled icons stay hidden.
        string[] priceTypeList = UtilTools.splitStrs(theDBStoryprice.priceType, '|', System.StringSplitOptions.RemoveEmptyEntries);
        int i_i = 0;
        for (int i = 0; i < priceTypeList.Length; i++)
        {
            int[] priceNumList = UtilTools.splitInts(priceTypeList[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
            int pricetype = priceNumList[0];
            int priceNum = priceNumList[1];
            GameObject itGame = null;
            if (i_i < priceTypeListGame.Count)
            {
                itGame = priceTypeListGame[i_i];
            }
            else
            {
                itGame = GameAuxiliary.getPlayerfab("ui/rewardItem_2");
                itGame.name = "priceTypeListGame";
                priceTypeListGame.Add(itGame);
            }
            itGame.transform.SetParent(priceTypeListParent.transform);
            itGame.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
            itGame.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            itGame.SetActive(true);
            itGame.GetComponent<rewardItem>().init(pricetype, priceNum);
            i_i++;
        }

    }
    /// <summary>  奖章类型  </summary>
    private void receiveType(int theLabelNum)
    {
        int pdangqiagXunZhangNum = dangqiagXunZhangNum(theLabelNum);

        // A claimed id wins over star progress: the row stays in state 3 however many stars the
        // chapter has.
        if (PadGameVariable.haveToreceiveMedal.ContainsKey(myDBChapterPrice.id))
        {
            receiveButtonGray.gameObject.SetActive(true);
            weiwanchen.gameObject.SetActive(false);
            receive.gameObject.SetActive(false);
            progressType = 3;
            progressNum.text = "";
            receiveTextGray.text = GameMoreLanguage.getTranslationStrId(33);
        }
        else
        {
            receiveButtonGray.gameObject.SetActive(false);
            //未完成
            if (pdangqiagXunZhangNum < myDBChapterPrice.starLevel)
            {
                // Fewer stars than starLevel means not finished; e.g. 10 stars against starLevel
                // 15 shows "10/15" with the go button.
                weiwanchen.gameObject.SetActive(true);
                receive.gameObject.SetActive(false);
                progressNum.text = pdangqiagXunZhangNum + "/" + myDBChapterPrice.starLevel;
                weiwanchenText.text = "前往";
                progressType = 1;
            }
            else
            {
                // Reaching or passing starLevel shows the claim button with the same progress
                // text.
                weiwanchen.gameObject.SetActive(false);
                receive.gameObject.SetActive(true);
                progressNum.text = pdangqiagXunZhangNum + "/" + myDBChapterPrice.starLevel;
                receiveText.text = GameMoreLanguage.getTranslationStrId(32);
                progressType = 2;
            }

        }

        // The red dot follows the state and is on only for state 2.
        setPromptShow(progressType);
    }
    /// <summary>  当前章节勋章数  </summary>
    public int dangqiagXunZhangNum(int theLabelNum)
    {
        List<DBInfochapter> itLsitDBInfochapter = DBInfochapter.Get();
        //总的关卡
        int ZGNum = 0;
        // Each tab covers six consecutive chapter records, and ZGNum is one past the last
        // position. Positions theLabelNum*6 to theLabelNum*6+5 are counted; e.g. tab 1 gives ZGNum
        // 12 and counts positions 6 to 11.
        ZGNum = theLabelNum * 6 + 6;
        int Inum = 0;//计算总的关卡数
        int XZNum = 0;//计算通关了的总章节
        // Positions follow the enumeration order of DBInfochapter.Get(). Records with no entry in
        // checkpointIdList add nothing.
        foreach (var item in itLsitDBInfochapter)
        {
            if (Inum > ZGNum - 6 - 1 && Inum < ZGNum)
            {
                if (PadGameVariable.checkpointIdList.ContainsKey(item.id))
                {
                    // Each level with progress adds the sum of its Star_1, Star_2 and Star_3
                    // values, and the total over the six levels is the row's progress.
                    int theCheckpointIdStar =
                        PadGameVariable.checkpointIdList[item.id].Star_1 +
                        PadGameVariable.checkpointIdList[item.id].Star_2 +
                        PadGameVariable.checkpointIdList[item.id].Star_3;
                    XZNum += theCheckpointIdStar;
                }
            }
            Inum++;
        }//foreach

        return XZNum;
    }
    /// <summary>
    /// 1.未完成，2.可领取，3.已领取
    /// </summary>
    public void receiveInit()
    {
        // State 1 only calls chooseView.setMedalrewardGame(false), and state 3 does nothing.
        if (progressType == 1)
        {
            if (chooseView._instance != null)
            {
                chooseView._instance.setMedalrewardGame(false);
            }
        }
        else if (progressType == 2)
        {
            // Analytics and rewards come first, then the state is set to 3. The id is added and
            // saved only when it is not already present, so a repeat claim does not store it
            // twice.
            Log.log("成功领取 奖励id" + myDBChapterPrice.id);
            //包含这个id判断不为空就装到字典里 再保存
            //点击数据统计
            dadian(myDBChapterPrice.id);
            //褒奖游戏数值
            setRewardNum();
            progressType = 3;

            //现有数据不包括这个id那么就添加这个数据
            if (!PadGameVariable.haveToreceiveMedal.ContainsKey(myDBChapterPrice.id))
            {
                // Both key and value are the record id; padGameData.saveHaveToreceiveMedal builds
                // the saved value after this addition.
                PadGameVariable.haveToreceiveMedal.Add(myDBChapterPrice.id, myDBChapterPrice.id);
                //发送数据给服务器
                JsonCommand data = new JsonCommand("army.armyUserDataSave");
                data.appendParam("userId", PadGameVariable.userId);
                data.appendParam("keySet", "haveToreceiveMedal");
                data.appendParam("valueSet", padGameData.saveHaveToreceiveMedal());
                GameAuxiliary.sendDataWait(data, armyUserDataSave_BlackCall);

            }
            setPromptShow(progressType);
            if (chooseView._instance != null)
            {
                chooseView._instance.setchapterXunZhangNum();
                chooseView._instance.setGoldNum();
            }
            //去左入场界面取
            strengthening _strengthening = FindObjectOfType<strengthening>();
            // Refreshes whichever scene panels exist, so the new currency and strength totals show
            // right away.
            if (_strengthening != null) _strengthening.setGoldNum();
            strengthMgr _strengthMgr = FindObjectOfType<strengthMgr>();
            if (_strengthMgr != null) _strengthMgr.sendstrengNum(PadGameVariable.strengNum);
            if (chooseView._instance != null)
            {
                chooseView._instance.setStrengthNum();
                chooseView._instance.setTime();
            }
            // Redraws this row from the updated dictionary, which now puts it in state 3.
            receiveType(mytheLabelNum);
        }
        else if (progressType == 3) { }
        Log.log("成功领取");
    }
    //这是发送给服务器他已经领取回调
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 获得奖励
    /// </summary>
    public void setRewardNum()
    {

        // Applies each 'type#amount' reward. Type 2 is handed to chooseView.goldNumToObtain with
        // the matching icon and is not added to gold here. Type 1 calls goldNumToObtain_shuliao
        // when the panel exists and is always added to shuliao. Type 5 is added to strengNum.
        DBStoryprice theDBStoryprice = DBStoryprice.Get(myDBChapterPrice.priceId);
        string[] priceTypeList = UtilTools.splitStrs(theDBStoryprice.priceType, '|', System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < priceTypeList.Length; i++)
        {
            int[] priceNumList = UtilTools.splitInts(priceTypeList[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
            int pricetype = priceNumList[0];
            int priceNum = priceNumList[1];
            if (pricetype == 2)
            {
                //左面icon
                if (chooseView._instance != null)
                {
                    // priceTypeListGame[i] assumes the icon at index i belongs to reward i, as
                    // init laid them out.
                    chooseView._instance.goldNumToObtain(priceTypeListGame[i], priceNum);
                }
            }
            else if (pricetype == 1)
            {
                //左面icon
                if (chooseView._instance != null)
                {
                    chooseView._instance.goldNumToObtain_shuliao(priceTypeListGame[i], priceNum);
                }
                PadGameVariable.shuliao += priceNum;
            }
            else if (pricetype == 5)
            {
                PadGameVariable.strengNum += priceNum;
            }
            // The currency save is sent once per reward entry, each time carrying the totals
            // accumulated so far.
            JsonCommand cmdUC = new JsonCommand("army.armyUserDataSave");
            cmdUC.appendParam("userId", PadGameVariable.userId);
            cmdUC.appendParam("keySet", "currency");
            cmdUC.appendParam("valueSet", padGameData.saveCurrency());
            GameAuxiliary.sendDataWait(cmdUC, armyUserDataSave_BlackCall_cur_2);
        }
    }
    /// <summary> 回调  </summary>
    public bool armyUserDataSave_BlackCall_cur_2(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>  提示 10.9  </summary>
    public void setPromptShow(int progressType)
    {
        // Resets the dot first so that a row leaving state 2 loses it.
        promptShow.gameObject.SetActive(false);
        if (progressType == 2)
        {
            promptShow.gameObject.SetActive(true);
        }
    }
    /// <summary>  点击数据统计  </summary>
    public void dadian(int id)
    {
        // Click statistics: reward ids 1–30 map to event ids 327–356 (id + 326), and other ids
        // send nothing.
        if (id == 1)
        {
            SdkManager.Instance.CountUmeng(327);
        }
        else if (id == 2)
        {
            SdkManager.Instance.CountUmeng(328);
        }
        else if (id == 3)
        {
            SdkManager.Instance.CountUmeng(329);
        }
        else if (id == 4)
        {
            SdkManager.Instance.CountUmeng(330);
        }
        else if (id == 5)
        {
            SdkManager.Instance.CountUmeng(331);
        }
        else if (id == 6)
        {
            SdkManager.Instance.CountUmeng(332);
        }
        else if (id == 7)
        {
            SdkManager.Instance.CountUmeng(333);
        }
        else if (id == 8)
        {
            SdkManager.Instance.CountUmeng(334);
        }
        else if (id == 9)
        {
            SdkManager.Instance.CountUmeng(335);
        }
        else if (id == 10)
        {
            SdkManager.Instance.CountUmeng(336);
        }
        else if (id == 11)
        {
            SdkManager.Instance.CountUmeng(337);
        }
        else if (id == 12)
        {
            SdkManager.Instance.CountUmeng(338);
        }
        else if (id == 13)
        {
            SdkManager.Instance.CountUmeng(339);
        }
        else if (id == 14)
        {
            SdkManager.Instance.CountUmeng(340);
        }
        else if (id == 15)
        {
            SdkManager.Instance.CountUmeng(341);
        }
        else if (id == 16)
        {
            SdkManager.Instance.CountUmeng(342);
        }
        else if (id == 17)
        {
            SdkManager.Instance.CountUmeng(343);
        }
        else if (id == 18)
        {
            SdkManager.Instance.CountUmeng(344);
        }
        else if (id == 19)
        {
            SdkManager.Instance.CountUmeng(345);
        }
        else if (id == 20)
        {
            SdkManager.Instance.CountUmeng(346);
        }
        else if (id == 21)
        {
            SdkManager.Instance.CountUmeng(347);
        }
        else if (id == 22)
        {
            SdkManager.Instance.CountUmeng(348);
        }
        else if (id == 23)
        {
            SdkManager.Instance.CountUmeng(349);
        }
        else if (id == 24)
        {
            SdkManager.Instance.CountUmeng(350);
        }
        else if (id == 25)
        {
            SdkManager.Instance.CountUmeng(351);
        }
        else if (id == 26)
        {
            SdkManager.Instance.CountUmeng(352);
        }
        else if (id == 27)
        {
            SdkManager.Instance.CountUmeng(353);
        }
        else if (id == 28)
        {
            SdkManager.Instance.CountUmeng(354);
        }
        else if (id == 29)
        {
            SdkManager.Instance.CountUmeng(355);
        }
        else if (id == 30)
        {
            SdkManager.Instance.CountUmeng(356);
        }
    }
}
