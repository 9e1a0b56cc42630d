/*
 * Drives a repeating timed gift. PadGameVariable.giftBagNumString holds the server-time second at
 * which the next gift may be claimed (empty means claimable now), and giftBagNum picks the gift
 * tier, capped at 9. giftBagInit chooses between the claimable state and a countdown, and goUpdate
 * ticks that countdown once a second through InvokeManager. A claim runs lingquButtonInit, then
 * savejiangLi (grant and save currency), then setGiftTime (advance the tier, set and save the next
 * time), then giftBagInit again. Separately, opnetimingPush schedules a daily notification for
 * 23:00 server time and stores its time in giftBagTime.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class giftBag : MonoBehaviour
{
    //倒计时
    public Button giftBagButton;
    //礼包详情界面
    public GameObject linquView;
    //3.日期
    public Text daojishi;
    //领取按钮 编辑器中有3个游戏显示
    public Button lingquButton;
    //领取的按钮显示到倒计时为0时
    public Image lingquHuiButton;
    //关闭领取界面
    public Button clsoelinquView;
    //商品的显示父级物体
    public List<GameObject> priceTypeListGame; 
    public GameObject priceTypeListParent;
    //红点提示
    public Image hongdian;
    //倒计时类
    TimeCount timeCount;
    //处理更新
    int checkIndex = -1;
    /// <summary>
    /// Runs giftBagInit and opnetimingPush before wiring the buttons. checkIndex holds the handle
    /// of the one-second goUpdate timer, with -1 meaning none. Start, OnEnable and giftBagInit
    /// register only while it is -1, and OnDisable resets it, so one timer runs per enabled period.
    /// Unity calls OnEnable before Start, so the guard in Start usually finds the timer already
    /// registered.
    /// </summary>
    void Start()
    {
        //礼包倒计时处理  初始化中包括开启的 礼包的奖励 已存储的数据
        giftBagInit();
        //开启定时推送
        opnetimingPush();
        //领取
        lingquButton.onClick.AddListener(lingquButtonInit);
        //礼包详情界面开启
        giftBagButton.onClick.AddListener(giftBagButtonInit);
        //关闭领取界面
        clsoelinquView.onClick.AddListener(clsoelinquViewInit);
        //处理更新
        if (checkIndex == -1) checkIndex = InvokeManager.addTimeCount(goUpdate, 1f, InvokeManager.FOREVER);
    }
    /// <summary>
    /// 礼包倒计时处理
    /// </summary>
    public void giftBagInit()
    {
        //内部领取界面关闭
        linquView.SetActive(false);
        Log.log("时间毫秒=" + GameVariable.getServerCurrentDateHaoMiao());
        Log.log("时间秒=" + GameVariable.getServerCurrentDate());
        // An empty next-claim time means the gift is claimable at once: the grey waiting button is
        // hidden and the red dot shown.
        if (PadGameVariable.giftBagNumString == "")
        {
            daojishi.text = "";
            lingquHuiButton.gameObject.SetActive(false);
            hongdian.gameObject.SetActive(true);

        }
        else
        {
            if (PadGameVariable.giftBagNumString != "")
            {
                // The stored value is in seconds on the server clock; once it is at or before now,
                // the gift is claimable again.
                if (long.Parse(PadGameVariable.giftBagNumString) <= GameVariable.getServerCurrentDate())
                {
                    Log.log("礼包开启");
                    daojishi.text = "";
                    lingquHuiButton.gameObject.SetActive(false);
                    hongdian.gameObject.SetActive(true);

                    //赠送完成
                }
                else
                {
                    Log.log("开启倒计时礼包开启");
                    lingquHuiButton.gameObject.SetActive(true);
                    hongdian.gameObject.SetActive(false);
                    if (checkIndex == -1) checkIndex = InvokeManager.addTimeCount(goUpdate, 1f, InvokeManager.FOREVER);
                    // Counts down the remaining seconds; e.g. a stored 1000 with server time 400
                    // starts a 600-second countdown.
                    setTime(long.Parse(PadGameVariable.giftBagNumString) - GameVariable.getServerCurrentDate());
                }
            }
        }

    }
    /// <summary>  计时器  </summary>
    public void setTime(long times) 
    {
        timeCount = new TimeCount(times, TIMECOUNT_TYPE.TC_T_REAL);
    }
    /// <summary>  更新  </summary>
    private void goUpdate()
    {
        if (daojishi != null && timeCount != null)
        {
            // Runs every second while enabled. Once the remaining time reaches zero, the text is
            // cleared and rewardInit refills the reward list. Because timeCount is kept, that
            // branch runs again on each later tick.
            daojishi.text = timeCount.getLeftTimeString2();

            if (timeCount.getMath4to5LeftTime <= 0)
            {
                Log.log("倒计时3333");
                daojishi.text = "";
                //奖励初始化
                rewardInit();
            }
        }

    }
    private void OnEnable()
    {
        if (checkIndex == -1) checkIndex = InvokeManager.addTimeCount(goUpdate, 1f, InvokeManager.FOREVER);
    }
    /// <summary>  停止更新计时器  </summary>
    private void OnDisable()
    {
        // Removing the timer and resetting the handle lets OnEnable register a fresh timer when
        // the panel is shown again.
        InvokeManager.removeTimeCount(checkIndex);
        checkIndex = -1;
    }
    /// <summary>  领取界面初始化  奖励初始化  </summary>
    public void rewardInit()
    {
        //大于9
        if (PadGameVariable.giftBagNum > 9)
        {
            // Clamps the tier so the DBPadGift lookup never uses an id above 9.
            PadGameVariable.giftBagNum = 9;
        }
        int priceIdInt = DBPadGift.Get(PadGameVariable.giftBagNum).priceId;
        for (int i = 0; i < priceTypeListGame.Count; i++)
        {
            priceTypeListGame[i].SetActive(false);
        }
        DBStoryprice theDBStoryprice = DBStoryprice.Get(priceIdInt);
        Log.log(priceIdInt);
        Log.log(theDBStoryprice.priceType);
        // priceType is a '|'-separated list of 'type#amount' pairs; e.g. "1#100|2#50" yields two
        // reward items, type 1 with 100 and type 2 with 50. Each pair reuses the pooled item at
        // the same index, or instantiates the ui/rewardItem prefab and adds it to the pool when
        // the pool runs short. Pooled items beyond the list stay hidden by the loop above.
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
                itGame = GameAuxiliary.getPlayerfab("ui/rewardItem");
                itGame.name = "rewardItem";
                priceTypeListGame.Add(itGame);
            }
            itGame.transform.SetParent(priceTypeListParent.transform);
            itGame.transform.localScale = new Vector3(1, 1, 1);
            itGame.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
            itGame.SetActive(true);
            itGame.GetComponent<rewardItem>().init(pricetype, priceNum);
            i_i++;
        }
    }
    /// <summary>
    /// 礼包详情界面开启
    /// </summary>
    public void giftBagButtonInit()
    {
        linquView.SetActive(true);
        rewardInit();
    }
    /// <summary>  领取按钮  </summary>
    public void lingquButtonInit()
    {
        // A claim is allowed only when no time is stored or the stored time has passed; otherwise
        // tip text 48 is shown and nothing changes. Rewards use the current tier before
        // setGiftTime advances it, and giftBagInit then redraws with the new countdown.
        if (PadGameVariable.giftBagNumString == "")
        {
            savejiangLi();
            setGiftTime();
            giftBagInit();
        }
        else
        {
            if (long.Parse(PadGameVariable.giftBagNumString) <= GameVariable.getServerCurrentDate())
            {
                savejiangLi();
                setGiftTime();
                giftBagInit();
            }
            else
            {
                UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(48), true);
            }
        }
        //左面钻石刷新一下
        if (chooseView._instance != null)
        {
            // Runs whether or not the claim went through, refreshing the strength count and timer
            // on the chooseView panel.
            chooseView._instance.setStrengthNum();
            chooseView._instance.setTime();
        }

    }
    /// <summary>保存礼包奖励 发送</summary>
    public void savejiangLi()
    {
        UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(49), true);
        if (PadGameVariable.giftBagNum > 9)
        {
            PadGameVariable.giftBagNum = 9;
        }
        //点击数据统计
        dadain(PadGameVariable.giftBagNum);
        int priceIdInt = DBPadGift.Get(PadGameVariable.giftBagNum).priceId;
        for (int i = 0; i < priceTypeListGame.Count; i++)
        {
            priceTypeListGame[i].SetActive(false);
        }
        DBStoryprice theDBStoryprice = DBStoryprice.Get(priceIdInt);
        Log.log(priceIdInt);
        Log.log(theDBStoryprice.priceType);
        string[] priceTypeList = UtilTools.splitStrs(theDBStoryprice.priceType, '|', System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < priceTypeList.Length; i++)
        {
            int[] priceNumList = UtilTools.splitInts(priceTypeList[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
            int pricetype = priceNumList[0];
            int priceNum = priceNumList[1];
            // Only types 1, 2 and 5 change values here (shuliao, gold and strengNum). Any other
            // type is shown by rewardInit but not granted.
            if (pricetype == 1)
            {
                PadGameVariable.shuliao += priceNum;
            }
            else if (pricetype == 2)
            {
                PadGameVariable.gold += priceNum;
            }
            else if (pricetype == 5)
            {
                PadGameVariable.strengNum += priceNum;
            }
        }
        if (chooseView._instance != null)
        {
            chooseView._instance.setGoldNum();
        }
        // Persists the whole currency set under the key 'currency', built by
        // padGameData.saveCurrency after the additions above.
        JsonCommand jsonC = new JsonCommand("army.armyUserDataSave");
        jsonC.appendParam("userId", PadGameVariable.userId);
        jsonC.appendParam("keySet", "currency");
        jsonC.appendParam("valueSet", padGameData.saveCurrency());
        GameAuxiliary.sendDataWait(jsonC, armyUserDataSave_curCall);
        //去左入场界面取
        {
            strengthMgr _strengthMgr = FindObjectOfType<strengthMgr>();
            // Pushes the new strength total to a strengthMgr in the scene, if one exists.
            if (_strengthMgr != null) _strengthMgr.sendstrengNum(PadGameVariable.strengNum);
        }
    }
   /// <summary>  领取界面关闭  </summary>
    public void clsoelinquViewInit()
    {
        linquView.SetActive(false);
    }
    /// <summary>  设置领取礼包的时间  </summary>
    public void setGiftTime()
    {
        Log.error("===================================设置礼包时间");
        // Advances to the next tier; after tier 9 it stays at 9, so the last tier repeats.
        PadGameVariable.giftBagNum++;
        if (PadGameVariable.giftBagNum > 9)
        {
            PadGameVariable.giftBagNum = 9;
        }
        int priceIdInt = DBPadGift.Get(PadGameVariable.giftBagNum).priceId;
        // openTime is '|'-separated and only its second field is used, as minutes until the next
        // gift; e.g. a second field of 30 sets the next claim time to now plus 1800 seconds.
        int[] openTimesArr = UtilTools.splitInts(DBPadGift.Get(PadGameVariable.giftBagNum).openTime, '|', System.StringSplitOptions.RemoveEmptyEntries);
       //分钟
        long  theDivideOutTimes = openTimesArr[1];
        //设置下一次领取礼包的时间
        PadGameVariable.giftBagNumString = (GameVariable.getServerCurrentDate() + theDivideOutTimes*60).ToString();
        //发送下一次领取礼包的时间
        sendGiftTime();
        linquView.SetActive(false);
    }
    /// <summary>  开启定时推送  </summary>
    public void opnetimingPush()
    {
        // timingPush runs only when no notification time is stored or the stored one has already
        // passed, so reopening the panel does not reschedule before then.
        if (PadGameVariable.giftBagTime == "")
        {

            timingPush();

        }
        else
        {
            if (long.Parse(PadGameVariable.giftBagTime) <= GameVariable.getServerCurrentDate())
            {
                timingPush();
            }
        }
    }
    /// <summary>
    /// 定时推送
    /// </summary>
    public void timingPush()
    {
        // Computes the seconds from the current server time to the next 23:00, parsed from "23:0".
        // Before 23:00, e.g. at 14:20:10, it is (23−14)·3600 − 20·60 − 10 = 31190. From 23:01
        // onward it wraps to the next day; e.g. 23:10:05 gives 24·3600 − 600 − 5 = 85795.
        DateTime mDateTime = UtilTime.ConvertIntDatetimeBySec(GameVariable.getServerCurrentDate());
        //年月日时分秒
        Log.error("年" + mDateTime.Year + "月" + mDateTime.Month + "日" + mDateTime.Day + "时" + mDateTime.Hour +"分"+ mDateTime.Minute+"秒"+ mDateTime.Second);
        int[] priceIdInt = UtilTools.splitInts("23:0",':', System.StringSplitOptions.RemoveEmptyEntries);
        //小时数
        int hours = priceIdInt[0];
        //分钟数
        int minute = priceIdInt[1];
        //总秒数
        long DifferenceSeconds = 0;
        if (mDateTime.Hour>hours)
        {
            //小时数 因为是循环推送
            int XiaoShi = 24- mDateTime.Hour + hours;
            DifferenceSeconds += XiaoShi * 3600;
            DifferenceSeconds += minute * 60;
            DifferenceSeconds -= mDateTime.Minute * 60;
            DifferenceSeconds -= mDateTime.Second;
        }
        else if(mDateTime.Hour == hours)
        {
            if(mDateTime.Minute>minute)
            {
                //小时数 因为是循环推送
                int XiaoShi = 24-mDateTime.Hour + hours;
                DifferenceSeconds += XiaoShi * 3600;
                DifferenceSeconds += minute * 60;
                DifferenceSeconds -= mDateTime.Minute * 60;
                DifferenceSeconds -= mDateTime.Second;
            }
            else
            {
                int XiaoShi = hours- mDateTime.Hour;
                DifferenceSeconds += XiaoShi * 3600;
                DifferenceSeconds += minute * 60;
                DifferenceSeconds -= mDateTime.Minute * 60;
                DifferenceSeconds -= mDateTime.Second;
            }
        }
        else
        {
            int XiaoShi =  hours- mDateTime.Hour ;
            DifferenceSeconds += XiaoShi * 3600;
            DifferenceSeconds += minute * 60;
            DifferenceSeconds -= mDateTime.Minute * 60;
            DifferenceSeconds -= mDateTime.Second;
        }
        // The delay is passed in whole minutes. The cast binds to DifferenceSeconds before the
        // division, so 31190 seconds becomes 519 minutes.
        SdkManager.Instance.SendDelayedNotify(GameMoreLanguage.getTranslationStrId(47), (int)DifferenceSeconds/60 );
        //下次推送的时间     秒
        long TimeTotal=GameVariable.getServerCurrentDate()+ DifferenceSeconds;
        // Stored as an absolute server-time second so that opnetimingPush can later tell whether
        // it has passed; sendGiftTime_2 then saves it.
        PadGameVariable.giftBagTime = TimeTotal.ToString();
        Log.log("下次推送======" + PadGameVariable.giftBagTime);
        sendGiftTime_2();
    }
    /// <summary>   发送升起到数据库  </summary>
    public void sendGiftTime()
    {
        JsonCommand data = new JsonCommand("army.armyUserDataSave");
        data.appendParam("userId", PadGameVariable.userId);
        data.appendParam("keySet", "giftBagNumString");
        // Saves the tier and the next claim time together as 'tier|seconds', e.g. tier 3 followed
        // by '|' and the stored seconds.
        data.appendParam("valueSet",PadGameVariable.giftBagNum.ToString() + "|" + PadGameVariable.giftBagNumString);
        GameAuxiliary.sendDataWait(data, armyUserDataSave_BlackCall);
    }
    //这是发送给服务器他已经领取回调
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        // Only logs on success; the success flag is returned to GameAuxiliary.sendDataWait.
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }

    public bool armyUserDataSave_curCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>   发送定时推送的时间到数据库  </summary>
    public void sendGiftTime_2()
    {
        JsonCommand data = new JsonCommand("army.armyUserDataSave");
        data.appendParam("userId", PadGameVariable.userId);
        data.appendParam("keySet", "giftBagTime");
        data.appendParam("valueSet", PadGameVariable.giftBagTime);
        GameAuxiliary.sendDataWait(data, armyUserDataSave_BlackCall);
    }

    /// <summary>  点击数据统计  </summary>
    public void dadain(int id)
    {
        // Click statistics: tiers 1–9 map to event ids 357–365 (tier + 356), and any other id
        // sends nothing.
        if(id==1)
        {
            SdkManager.Instance.CountUmeng(357);
        }
        else if(id==2)
        {
            SdkManager.Instance.CountUmeng(358);       
        }
        else if (id == 3)
        {
            SdkManager.Instance.CountUmeng(359);
        }
        else if (id == 4)
        {
            SdkManager.Instance.CountUmeng(360);
        }
        else if (id == 5)
        {
            SdkManager.Instance.CountUmeng(361);
        }
        else if (id == 6)
        {
            SdkManager.Instance.CountUmeng(362);
        }
        else if (id == 7)
        {
            SdkManager.Instance.CountUmeng(363);
        }
        else if (id == 8)
        {
            SdkManager.Instance.CountUmeng(364);
        }
        else if (id == 9)
        {
            SdkManager.Instance.CountUmeng(365);
        }
    }

}
