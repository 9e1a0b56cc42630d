/*
 * Drives the end-of-battle result screen. On a win or a loss it plays a Spine banner, then chains
 * timed callbacks (DTime.ExecuteAfterSeconds) and iTween scale tweens that reveal the panel, the
 * title, the earned medals, the three star-condition rows and the reward list. The star conditions
 * come from the current chapter's star string and are scored against shared PadGameVariable battle
 * state by setComplete, setCompleteNum and setDanqianNum. A first loss instead opens a revive
 * panel, which checks the gold price or plays an ad. The back button works only after the reveal
 * chain sets isClose; it then stores the best star result, adds rewards, saves to the server and
 * picks the next scene.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class settlementView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recent instance, so other code reaches the screen without a scene
    /// lookup; it is not cleared here when the object is destroyed.
    /// </summary>
    public static settlementView Instance;

    public Button                 backButton;
    public SkeletonGraphic        skgvictory;
    public SkeletonGraphic        skgfailure;
    public GameObject             settlement_2;
    public GameObject             thePlaneGame;
    public GameObject             missionGame_2;
    public GameObject             missionGame;
    public GameObject             contentBackGame;
    public Text                   battleNum;
    public Text                   nameText;
    public Text                   nameNumText;
    public Image                  xunzhangBack;
    public Image                  jingliBack;
    public Image                  jingitem;
    /// <summary>
    /// Every entry is hidden in Awake; the medals that setjiangli shows are the three separate
    /// xunzhangList_1..3 objects, not entries of this list.
    /// </summary>
    public List<GameObject>       xunzhangList;
    public GameObject             xunzhangList_1;
    public GameObject             xunzhangList_2;
    public GameObject             xunzhangList_3;
    public GameObject             jingliGame;
    public Text                   itemNum;
    /// <summary>
    /// Gate for backButtonInit. It is set to true only at the end of a reveal chain: after the
    /// rewards appear on a win, or after the condition rows appear on a loss. This stops the result
    /// from being saved while the animations are still running.
    /// </summary>
    private bool                  isClose   = false;
    /// <summary>
    /// Stops init from running twice. init clears it. clearView and a successful revive set it back
    /// to true.
    /// </summary>
    private bool                  isOpen    = true;
    public  GameObject            completeConditionsGame;
    public  List<Text>            startTextList;
    public  List<Image>           startImageList;
    public  GameObject            failure;
    public  GameObject            tuichu_1;
    public  GameObject            tuichu_2;
    public  GameObject            failureJiangLiParent;
    /// <summary>
    /// Item objects shown by tuichuButton_Init_1. Existing entries are reused first, and every item
    /// it fills is appended here.
    /// </summary>
    public  List<GameObject>      failureJiangLiGameList;
    public  Button                ContinueButton;
    public  Button                tuichuButton_1;
    public  Button                tuichuButton_2;
    public  Text                  youhaveNeed;
    public  Text                  goldNum;
    /// <summary>
    /// 0 until a revive succeeds, then 1. A later loss with a nonzero value skips the revive panel
    /// and goes straight to the failure summary.
    /// </summary>
    private int                   resurreCount;
    /// <summary>
    /// The isVictory value passed to the last init call (1 win, 2 loss). setComplete and
    /// backButtonInit read it after the animations finish.
    /// </summary>
    private int                   myIsVictory;
    public  GameObject            strengtheningGame;
    public  Text                  strengtheningText;
    public  Button                strengtheningButton;
    public  Text Reward;

    #region 生命周期

    private void Awake()
    {
        // Listeners are added once per Awake. A second instance would replace Instance but keep
        // its own listeners.
        Instance     = this;
        resurreCount = 0;
        backButton.onClick.AddListener(backButtonInit);
        ContinueButton.onClick.AddListener(ContinueButtonInit);
        tuichuButton_1.onClick.AddListener(tuichuButton_Init_1);
        tuichuButton_2.onClick.AddListener(tuichuButton_Init_2);
        strengtheningButton.onClick.AddListener(strengtheningButtonInit);
        // Every reveal element starts hidden or emptied so the timed chain in init can show each
        // one in turn.
        settlement_2.SetActive(false);
        missionGame.SetActive(false);
        missionGame_2.SetActive(false);
        contentBackGame.SetActive(false);
        battleNum.text = "";
        nameText.text  = "";
        xunzhangBack.gameObject.SetActive(false);
        jingliBack.gameObject.SetActive(false);
        itemNum.gameObject.SetActive(false);
        jingitem.gameObject.SetActive(false);
        for (int i = 0; i < xunzhangList.Count; i++)
        {
            xunzhangList[i].SetActive(false);
        }
    }

    #endregion

    #region 胜利或者失败 飞机动画
    public void PlayAnim(string animName)
    {

    }
    /// <summary>
    /// 播放全部动画建立UI结构
    /// </summary>
    /// <param name="isVictory"></param>
    public void init(int isVictory)
    {
        if (isOpen)
        {
           // Config row 18 holds the maximum strength count as an integer string; int.Parse throws
           // if it is not numeric. jianShao is called only when the count is still at that
           // maximum, before the decrement.
           int maxStrengNum=int.Parse(DBPadconfig.Get(18).values);
            if(PadGameVariable.strengNum== maxStrengNum )
            {
                strengthMgr str1 = FindObjectOfType<strengthMgr>();
                if (str1 != null)
                    str1.jianShao();
            }
            // Each accepted init call uses one strength point, whatever the result value. The
            // string copy and the strengthMgr notification are kept in step with the new number.
            PadGameVariable.strengNum--;
            PadGameVariable.strengNumStr = PadGameVariable.strengNum.ToString();//每次减一次
            strengthMgr str2 = FindObjectOfType<strengthMgr>();
            if (str2 != null)
                str2.sendstrengNum(PadGameVariable.strengNum);
            // From here init ignores further calls until isOpen is reset. isClose is cleared so
            // the back button stays inactive during the new reveal.
            isOpen          = false;
            isClose         = false;
            myIsVictory     = isVictory;
            // Only 1 (win) and 2 (loss) start an animation. Any other value still uses a strength
            // point and locks init, but shows nothing.
            if (isVictory == 1)
            {
                // Win analytics are sent at the start, before the 2.4 second banner delay, so they
                // are reported even if the player leaves during the reveal.
                endThe(PadGameVariable.checkpointId);
                skgvictory.gameObject.SetActive(true);
                skgvictory.AnimationState.SetAnimation(0,"sl_chuxian",false);
                SoundManager.Instance.PlayAudioEffect(14);
                
                // After the banner, the panel is shown and setContent starts the title and medal
                // chain. thePlaneGameAni(1) hides both banners and shows the win mission view.
                DTime.ExecuteAfterSeconds(2.4f, () =>
                {
                    setsettlement_2();
                    setContent(isVictory);
                    thePlaneGameAni(1);

                    if (PadGameVariable.checkpointId == 91001)
                    {
                        SdkManager.Instance.CountUmeng(32);
                    }
                });
            }
            else if(isVictory == 2)
            {
                skgfailure.gameObject.SetActive(true);
                skgfailure.AnimationState.SetAnimation(0,"sb_chuxian",false);
                SoundManager.Instance.PlayAudioEffect(15);
                DTime.ExecuteAfterSeconds(2.0f, () =>
                {
                    // resurreCount is read when the callback runs, not when init is called. With 0
                    // the revive offer is shown. With 1, after a revive, the failure summary is
                    // built the same way as a win, minus the rewards.
                    if (resurreCount == 0)
                    {
                        failure.SetActive(true);
                        failureInit();
                    }
                    else
                    {
                        Reward.text = "";
                        setsettlement_2();
                        setContent(isVictory);
                        // Half a second after the loss summary starts, the strengthening prompt
                        // appears, but only if checkpoint 91005 has an entry in
                        // checkpointEnterList.
                        DTime.ExecuteAfterSeconds(0.5f, () => {
                            if(PadGameVariable.checkpointEnterList.ContainsKey(91005)){
                                strengtheningGame.SetActive(true);
                                strengtheningText.text = GameMoreLanguage.getTranslationStrId(51);
                            }
                        });
                    }
                });
            }
        }
    }

    /// <summary>
    /// 飞机出现动画
    /// </summary>
    /// <param name="isVictory"></param>
    public void thePlaneGameAni(int isVictory)
    {
        // Both banners are hidden whatever the argument is, and any value other than 1 selects
        // missionGame_2.
        skgvictory.gameObject.SetActive(false);
        skgfailure.gameObject.SetActive(false);
        if (isVictory == 1)
        {
            missionGame.SetActive(true);
            missionGame_2.SetActive(false);
        }
        else
        {
            missionGame.SetActive(false);
            missionGame_2.SetActive(true);
        }
    }

    /// <summary>
    /// 出现标题 弹出 动画
    /// </summary>
    /// <param name="isVictory"></param>
    public void setContent(int isVictory)
    {
        Log.log("勋章出现");
        // The panel is squashed to zero height and grown back to full scale in 0.5s. The title
        // step waits the same timeCount so it begins when the panel is fully open.
        contentBackGame.SetActive(true);
        contentBackGame.GetComponent<RectTransform>().localScale = new Vector3(1, 0, 1);
        float timeCount = 0.5f;
        iTween.ScaleTo(contentBackGame, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount, "oncompleteparams", "end",
        "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));
        DTime.ExecuteAfterSeconds(timeCount, () =>
        {
            DBInfochapter dBInfochapter = DBInfochapter.Get(PadGameVariable.checkpointId);
            nameText.text             = "";
            // nameText is cleared and the chapter's name2 is written to nameNumText. The two
            // labels then grow horizontally from zero width.
            nameNumText.text          = (dBInfochapter.name2);
            battleNum.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
            nameText.gameObject.GetComponent<RectTransform>().localScale  = new Vector3(0, 1, 1);
            iTween.ScaleTo(battleNum.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount, "oncompleteparams", "end",
                                                         "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));
            iTween.ScaleTo(nameText.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount, "oncompleteparams", "end",
                                                        "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));

            // On a win the medals come next, after a further 1.0s (timeCount * 2). On a loss the
            // medals are skipped and the condition rows appear at once.
            if (isVictory == 1)
            {
                DTime.ExecuteAfterSeconds(timeCount * 2, () =>
                {
                    setjiangli(isVictory);
                });
            }
            else
            {
                completeConditions(isVictory);
            }
        });
    }

    /// <summary>
    /// 返回通关条件类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int setComplete(int type)
    {
        // The star string holds "|"-separated entries, and each entry holds "#"-separated ints:
        // index 0 is the condition type and index 2 its target. An entry with fewer than three
        // numbers throws IndexOutOfRange.
        int     myType       = 0;
        string  starAll      = DBInfochapter.Get(PadGameVariable.checkpointId).star;
        string[] starOneList = UtilTools.splitStrs(starAll, '|');
        // Returns 1 at the first entry of the requested type that is met. An entry of that type
        // that is not met does not end the loop, so a later entry of the same type can still
        // return 1. Without any match the result is 0.
        foreach (string oneStar in starOneList)
        {
            var starOne         = UtilTools.splitInts(oneStar, '#');
            var priceType       = starOne[0];
            var condition_count = starOne[2];
            // Type 1 is winning the level, so it counts as met only on a win.
            if (type == 1 && priceType == type)
            {
                if (myIsVictory == 1)
                {
                    return 1;
                }
            }
            else if (type == 2 && priceType == type)
            {
                // Type 2 is met when the battle used no more rounds than the target. For example,
                // target 15 and roundCount 12 return 1, and roundCount 16 returns 0.
                int roundCount = PadGameVariable.roundCount;
                if (roundCount <= condition_count)
                {
                    return 1;
                }
            }
            else if (type == 3 && priceType == type)
            {
                // Type 3 is met if any single entry in allClearAllMatchedSweetData has at least
                // the target count. An empty collection leaves it unmet.
                foreach (var item in PadGameVariable.allClearAllMatchedSweetData)
                {
                    if (item.Count >= condition_count)
                    {
                        return 1;
                    }
                }
            }
        }
        return myType;
    }
    /// <summary>
    /// Returns the target (index 2) of the first star entry whose type is 1, 2 or 3 and equals the
    /// argument. It returns 0 when no entry has that type or when type is outside 1 to 3.
    /// </summary>
    public int setCompleteNum(int type)
    {
        int     myType       = 0;
        string  starAll      = DBInfochapter.Get(PadGameVariable.checkpointId).star;
        string[] starOneList = UtilTools.splitStrs(starAll, '|');
        foreach (string oneStar in starOneList)
        {
            var starOne         = UtilTools.splitInts(oneStar, '#');
            var priceType       = starOne[0];
            var condition_count = starOne[2];
            if (type == 1 && priceType == type)
            {
                return condition_count;
            }
            else if (type == 2 && priceType == type)
            {
                return condition_count;
            }
            else if (type == 3 && priceType == type)
            {
                return condition_count;
            }
        }
        return myType;
    }
    /// <summary>
    /// Returns the player's current progress for a condition type, which is shown next to the
    /// target. Type 1 is maxHp minus health, both cut to int. Type 2 is the round count. Type 3 is
    /// the largest Count in allClearAllMatchedSweetData, or 0 when it is empty. Any other type
    /// gives 0.
    /// </summary>
    public int setDanqianNum(int type)
    {
        int     myType = 0;
        if (type == 1)
        {
            myType = (int)PadGameVariable.maxHp - (int)PadGameVariable.health;
        }
        else if (type == 2)
        {
            myType   = PadGameVariable.roundCount;
        }
        else if (type == 3)
        {
            foreach (var item in PadGameVariable.allClearAllMatchedSweetData)
            {
                if (myType < item.Count)
                {
                    myType = item.Count;
                }
            }
        }
        return myType;
    }
    /// <summary>
    /// 完成条件
    /// </summary>
    /// <param name="isVictory"></param>
    public void completeConditions(int isVictory)
    {
        float timeCount = 0.5f;
        xunzhangBack.gameObject.SetActive(true);
        // The medal background opens vertically over 0.5s. The condition rows are filled only
        // after that wait, so they appear on an open background.
        xunzhangBack.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 0, 1);
        iTween.ScaleTo(xunzhangBack.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount, "oncompleteparams", "end",
        "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));
        DTime.ExecuteAfterSeconds(timeCount, () =>
        {
            completeConditionsGame.SetActive(true);
            completeConditionsGame.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0, 1, 1);
            iTween.ScaleTo(completeConditionsGame.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount, "oncompleteparams", "end",
                                                         "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));           
            DBInfochapter dBInfochapter = DBInfochapter.Get(PadGameVariable.checkpointId);

            // The three rows are fixed at indexes 0 to 2 of startTextList and startImageList. Both
            // lists need at least three entries, even when a text entry is null. A condition that
            // is met shows a blue text and world_favo_3, and one not met shows a red text and
            // world_favo_33.
            if (startTextList[0] != null)
            {
                startTextList[0].text = dBInfochapter.starWord1;
                if (setComplete(1) == 0)
                {
                    startTextList[0].color   = GameColor.getColor(colorType.Red); 
                    startImageList[0].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
                }
                else
                {
                    startTextList[0].color   = GameColor.getColor(colorType.Blue);
                    startImageList[0].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
                }
            }
            if (startTextList[1] != null)
            {
                // Rows 2 and 3 append "[current/target]". For example, 12 rounds against a target
                // of 15 gives "...[12/15]". Row 1 shows only the chapter text.
                startTextList[1].text = dBInfochapter.starWord2+"["+setDanqianNum(2)+"/"+ setCompleteNum(2)+"]";
                if (setComplete(2) == 0)
                {
                    startTextList[1].color   = GameColor.getColor(colorType.Red);
                    startImageList[1].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
                }
                else
                {
                    startTextList[1].color   = GameColor.getColor(colorType.Blue);
                    startImageList[1].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
                }
            }
            if (startTextList[2] != null)
            {
                startTextList[2].text = dBInfochapter.starWord3 + "[" + setDanqianNum(3) + "/" + setCompleteNum(3) + "]";
                if (setComplete(3) == 0)
                {
                    startTextList[2].color   = GameColor.getColor(colorType.Red);
                    startImageList[2].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_33");
                }
                else
                {
                    startTextList[2].color   = GameColor.getColor(colorType.Blue);
                    startImageList[2].sprite = UtilPic.setUGUISprite("UI/chapterUI/world_favo_3");
                }
            }
            // On a win the reward list follows 0.5s later and sets isClose itself. On a loss the
            // chain ends here, so the back button becomes active at once.
            if (isVictory == 1)
            {
                DTime.ExecuteAfterSeconds(timeCount, () =>
                {
                    jiangliGame();
                });
            }
            else
            {
                isClose = true;
            }
        });
    }

    /// <summary>
    /// 设置通关勋章 和 奖励物品后赢才触发
    /// </summary>
    /// <param name="isVictory"></param>
    public void setjiangli(int isVictory)
    {
        Log.log("设置 勋章 和 奖励物品");
        float timeCount1 = 0.4f;
        // The star count is 0 to 3, one for each condition type that is met. Each setComplete call
        // re-parses the chapter star string.
        int   num        = (setComplete(1) + setComplete(2) + setComplete(3));
        Log.log(" setComplete(1) + setComplete(2) + setComplete(3)" + setComplete(1) + setComplete(2) + setComplete(3));
        int    count     = 0;

        // Every callback shares the captured count, so the callbacks show medals 1, 2 and 3 in the
        // order they fire, 0.4s apart. For example, num = 2 shows medal 1 at 0s and medal 2 at
        // 0.4s. Any value of 3 or more shows medal 3.
        for (int i = 0; i < num; i++)
        {
             DTime.ExecuteAfterSeconds(timeCount1 * i, () =>
                {
                    if (count == 0)
                    {
                        xunzhangList_1.SetActive(true);
                    }
                    else if (count == 1)
                    {
                        xunzhangList_2.SetActive(true);
                    }
                    else
                    {
                        xunzhangList_3.SetActive(true);
                    }
                    count++;
                });
        }
        // The condition rows start at a fixed 1.2s (3 × 0.4s), whatever the number of medals, so
        // the timing is the same for zero to three stars.
        DTime.ExecuteAfterSeconds(timeCount1 * 3, () =>
                {
                    completeConditions(isVictory);
                });
    }

    /// <summary>
    /// 显示奖励文本.
    /// </summary>
    public void jiangliGame()
    {

        float timeCount1 = 0.5f;
        jingliGame.gameObject.SetActive(true);
        // The reward string is "#"-separated ints, and index 1 is the id of a DBStoryprice row. That
        // row's priceType holds "|"-separated entries "typeId#number", and each entry becomes one
        // rewardItem_3.
        string   rewardAll      = DBInfochapter.Get(PadGameVariable.checkpointId).reward;
        int[]    rewardOne      = UtilTools.splitInts(rewardAll, '#');
        int      priceTypeId    = rewardOne[1];
        string   priceTypeAll   = DBStoryprice.Get(priceTypeId).priceType;
        string[] priceType1List = UtilTools.splitStrs(priceTypeAll, '|');
        int      m              = 0;
        // A new prefab instance is created for every reward entry on each call; items from earlier
        // calls are not removed here. The local gameObject hides the component's own gameObject
        // property inside the loop, and m counts the items but is not read.
        for (int i = 0; i < priceType1List.Length; i++)
        {
            int[]      priceType1 = UtilTools.splitInts(priceType1List[i], '#');
            int        typeId     = priceType1[0];
            int        number     = priceType1[1];
            GameObject gameObject = GameAuxiliary.getPlayerfab("ui/rewardItem_3");
            gameObject.name = "rewardItem_3";
            gameObject.transform.SetParent(jingliGame.transform);
            gameObject.transform.localScale = new Vector3(1,1,1);
            gameObject.GetComponent<rewardItem>().init(typeId, number);
            m++;
        }
        // The reward row grows from zero height while it moves from y = -475 to -675 in local
        // space, both in 0.5s. The back button is enabled only when these tweens end.
        jingliGame.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 0, 1);

        iTween.ScaleTo(jingliGame.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", timeCount1, "oncompleteparams", "end",
            "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeInOutQuint));
        jingliGame.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -475);
        Vector3 endPos = new Vector3(0, -675, 0);
        iTween.MoveTo(jingliGame.gameObject, iTween.Hash("time", timeCount1, "position", endPos, "islocal", true, "easetype", iTween.EaseType.easeInOutCubic));

        DTime.ExecuteAfterSeconds(timeCount1, () =>
        {
            isClose = true;
        });
    }

    /// <summary>
    /// 显示当前控制面板
    /// </summary>
    public void setsettlement_2()
    {
        settlement_2.SetActive(true);
    }

    /// <summary>
    /// 颜色渐变动画 color alpha
    /// </summary>
    /// <param name="count"></param>
    /// <param name="timeCount"></param>
    public void colorNum(Image thisImage, int count, float timeCount)
    {
        // The fade is split into count even steps. For example, count 4 and timeCount 1 set alpha
        // to 0.25, 0.5, 0.75 and 1 at 0, 0.25, 0.5 and 0.75 seconds. The shared iCount sets the
        // alpha by firing order, and the rgb stays white.
        float   timeCount1 = timeCount / count;
        int     iCount     = 0;

        for (int i = 0; i < count; i++)
        {
            DTime.ExecuteAfterSeconds(timeCount1 * i, () =>
            {
                var col = new Color();
                col.r = 1;
                col.b = 1;
                col.g = 1;
                col.a = 1.0f / count * ++iCount;
                thisImage.color = col;
            });
        }
    }

    #endregion

    #region 复活功能
    /// <summary>
    /// 初始化
    /// </summary>
    public void failureInit()
    {
        // The gold amount is written into fixed text with blank space inside it. The revive price
        // comes from config row 24 and must be an integer string.
        youhaveNeed.text = "(you have " + PadGameVariable.gold + "          )";
        int goldFuhuo = int.Parse(DBPadconfig.Get(24).values);
        goldNum.text  = goldFuhuo.ToString();
        // The price turns milk yellow when the player can pay and red otherwise; this is only a
        // display, and ContinueButtonInitRec checks the amount again.
        if (PadGameVariable.gold >= goldFuhuo)
        {
            goldNum.color = GameColor.getColor(colorType.MilkYellow);
        }
        else
        {
            goldNum.color = GameColor.getColor(colorType.Red);
        }
    }
    /// <summary>
    /// 可否复活
    /// </summary>
    public void ContinueButtonInit()
    {
        // isOpenAdvertising 0 tries the gold revive directly. 3 plays ad slot 3 through
        // adAuxiliary. Any other value does nothing.
        if (GameVariable.isOpenAdvertising == 0)
        {
            ContinueButtonInitRec();
            
        }
        else if (GameVariable.isOpenAdvertising == 3)
        {
            adAuxiliary.playAd(3);
        }
    }

    public void ContinueButtonInitRec()
    {
        int goldFuhuo = int.Parse(DBPadconfig.Get(24).values);
        if (PadGameVariable.gold >= goldFuhuo)
        {
            // A successful revive marks that one revive was used. It hides the failure UI,
            // restores max HP, restarts the battle flags and clears the battle units. It then
            // hides this screen and sets isOpen again so the next init call is accepted.
            resurreCount                      = 1;
            failure.SetActive(false);
            skgfailure.gameObject.SetActive(false);
            gameManagerUI._instance.initMaxHp();
            PadGameVariable.isTheBattle       = true;
            BattleTurnSystem._instance.isMapRunning = false;
            PadGameVariable.gameOver          = false;
            var battle                             = FindObjectOfType<BattleTurnSystem>();
            if (battle != null)
            {
                battle.battleUnits.Clear();
            }
            if (gameObject != null)
            {
                gameObject.SetActive(false);
            }

            isOpen  = true;
        }
        else
        {
            // When the player cannot pay, the game only shows translated tip 45, and no state
            // changes.
            UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(45));
        }
    }
    #endregion

    #region 退出
    /// <summary>
    /// 退出订单
    /// </summary>
    public void tuichuButton_Init_1()
    {
        // The first exit panel is swapped for the second, and the chapter reward entries are
        // listed through the same reward chain that jiangliGame and setRewardNum parse.
        tuichu_1.SetActive(false);
        tuichu_2.SetActive(true);

        string   rewardAll      = DBInfochapter.Get(PadGameVariable.checkpointId).reward;
        int[]    rewardOne      = UtilTools.splitInts(rewardAll, '#');
        int      priceTypeId    = rewardOne[1];
        string   priceTypeAll   = DBStoryprice.Get(priceTypeId).priceType;
        string[] priceType1List = UtilTools.splitStrs(priceTypeAll, '|');

        int      m              = 0;

        for (int j = 0; j < failureJiangLiGameList.Count; j++)
        {
            this.failureJiangLiGameList[j].SetActive(failure);
        }

        for (int i = 0; i < priceType1List.Length; i++)
        {
            int[]      priceType1 = UtilTools.splitInts(priceType1List[i], '#');
            int        typeId     = priceType1[0];
            int        number     = priceType1[1];

            GameObject gameObject = null;

            // While m is below the list's count an existing item is reused; after that a new
            // rewardItem_3 prefab is created. Each item is re-parented, initialised with its type
            // and amount, activated and appended to the list.
            if (m < failureJiangLiGameList.Count)
            {
                gameObject = failureJiangLiGameList[i];
            }
            else
            {
                gameObject = GameAuxiliary.getPlayerfab("ui/rewardItem_3");
                gameObject.name = "rewardItem_3";
            }
            gameObject.transform.SetParent(failureJiangLiParent.transform);
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            gameObject.GetComponent<rewardItem>().init(typeId, number);
            gameObject.SetActive(true);
            this.failureJiangLiGameList.Add(gameObject);
            m++;
        }
    }
    /// <summary>
    /// 退出失
    /// </summary>
    public void tuichuButton_Init_2()
    {
        // Leaves the battle without saving stars or rewards. The view is reset, the audio stopped
        // and the checkpoint scene loaded. The energy and matched-sweet lists are cleared so the
        // next battle starts empty.
        clearView();
        SoundManager.Instance.stopGaudio();
        BriraTroHelper.instance.SceneLoading("checkpoint", 1);
        SdkManager.Instance.CountUmeng(7);
        PadGameVariable.eliminateEnergyList.Clear();
        PadGameVariable.allClearAllMatchedSweetData.Clear();
    }

    public void strengtheningButtonInit()
    {
        // This sets a flag that another scene reads, then leaves through the same path as the exit
        // button.
        PadGameVariable.isUpstrengView = true;
        tuichuButton_Init_2();
    }
    #endregion

    #region 返回到主界面logo
    public void backButtonInit()
    {
        // Before the reveal chain finishes, clicks only reach the advert call at the end of the
        // method.
        if (isClose)
        {
            SoundManager.Instance.stopGaudio();
            // The star total and each per-type result are taken at the time of the click. The
            // medal count grows by the total on a win or a loss, while the record below is stored
            // only on a win.
            int num1                 = (setComplete(1) + setComplete(2) + setComplete(3));
            checkpointData checkId   = new checkpointData();
            checkId.Id               = PadGameVariable.checkpointId;
            checkId.Star_1           = setComplete(1);
            checkId.Star_2           = setComplete(2);
            checkId.Star_3           = setComplete(3);
            checkId.Cond_1           = setDanqianNum(1);
            checkId.Cond_2           = setDanqianNum(2);
            checkId.Cond_3           = setDanqianNum(3);
            PadGameVariable.medalNum += num1;

            if (PadGameVariable.checkpointId == 91001)
            {
                SdkManager.Instance.CountUmeng(33);
            }

            clearView();
    
            // A first clear of a checkpoint is stored only on a win. The tutorial checks for 91002
            // and 91004 run whenever the checkpoint has no record yet, win or loss.
            if (!PadGameVariable.checkpointIdList.ContainsKey(PadGameVariable.checkpointId))
            {
                if (myIsVictory == 1)
                {
                    PadGameVariable.checkpointIdList.Add(PadGameVariable.checkpointId, checkId);
                    sendSaveCheckpoint();
                }
                if (PadGameVariable.checkpointId == 91002)//第二关首成功开出后检查这个
                {
                    if (padnovice.openCompleteNoviceData(12))
                    {
                        sendSaveLoacl();
                    }
                }
                if (PadGameVariable.checkpointId == 91004)//第四关首成功开出后检查这个
                {
                    if (padnovice.openCompleteNoviceData(14))
                    {
                        sendSaveLoacl();
                    }
                }
            }
            else
            {
                if (myIsVictory == 1)
                {
                    var check      = PadGameVariable.checkpointIdList[PadGameVariable.checkpointId];
                    int check1Num  = check.Star_1 + check.Star_2 + check.Star_3;
                    // A repeat win replaces the stored record when its star total is equal or
                    // higher. For example, a stored 2 and a new 2 still replace, and a new 1 keeps
                    // the old record. The checkpoint list is saved on every repeat win, even when
                    // nothing changed.
                    if (num1 >= check1Num)
                    {
                        PadGameVariable.checkpointIdList[PadGameVariable.checkpointId] = checkId;
                    }
                    sendSaveCheckpoint();
                }
            }

            if (myIsVictory == 1)
            {
                // Reward entries of type 2 are added to gold and those of type 1 to shuliao. Then
                // the hero data list is saved to the server, with the callback only logging the
                // result.
                PadGameVariable.gold
                    += setRewardNum(2);
                PadGameVariable.shuliao
                    += setRewardNum(1);
                var mySend = new JsonCommand("army.armyUserDataSave");
                mySend.appendParam("userId",   PadGameVariable.userId);
                mySend.appendParam("keySet",   "heroDataList");
                mySend.appendParam("valueSet", padGameData.saveHeroDataList());
                GameAuxiliary.sendDataWait(mySend, armyUserDataSave_CurBlackCall);
            }
            PadGameVariable.eliminateEnergyList.Clear();
            SdkManager.Instance.CountUmeng(7);
            PadGameVariable.allClearAllMatchedSweetData.Clear();

            Log.log("PadGameVariable.checkpointId:" + PadGameVariable.checkpointId);

            string saveStr = "";
            // A one-time flag decides the next scene. The first 91001 exit goes to HeroRecruit.
            // The first exit from 91002, 91005, 91006 or 91012 goes through playLoadScene. Every
            // other case loads checkpoint.
            if (!padGameData.GetStoreInfo("ischapte5") && PadGameVariable.checkpointId == 91001)
            {
                saveStr = "ischapte5";
                Log.error("chouka:"+PadGameVariable.cardIndex);
                BriraTroHelper.instance.SceneLoading("HeroRecruit", 1);
                padGameData.SetStoreInfo(saveStr, 1);
            }
            else if(!padGameData.GetStoreInfo("ischapte91002")&&PadGameVariable.checkpointId==91002)
            {
                saveStr = "ischapte91002";
                playLoadScene(saveStr);
            }
            else if (!padGameData.GetStoreInfo("ischapte91005") && PadGameVariable.checkpointId == 91005)
            {
                saveStr = "ischapte91005";
                playLoadScene(saveStr);
            }
            else if (!padGameData.GetStoreInfo("ischapte91006") && PadGameVariable.checkpointId == 91006)
            {
                saveStr = "ischapte91006";
                playLoadScene(saveStr);
            }
            else if (!padGameData.GetStoreInfo("ischapte91012") && PadGameVariable.checkpointId == 91012)
            {
                saveStr = "ischapte91012";
                playLoadScene(saveStr);
            }
            else
            {
                BriraTroHelper.instance.SceneLoading("checkpoint", 1);
            }
        }

        // This runs on every click, even when isClose is false and nothing else happens.
        if (GameVariable.isOpenAdvertising == 3)
        {
            adAuxiliary.playAd(2);
        }

    }
    /// <summary>
    /// Logs on success and returns the success flag to sendDataWait; the two callbacks below work
    /// the same way.
    /// </summary>
    public bool armyUserDataSave_CurBlackCall(ReceiveData data)
    {

        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 保存新手引导的数据
    /// </summary>
    public void sendSaveLoacl()
    {
        // Sends the local tutorial-progress string under the key noviceDataStr for the current
        // user.
        JsonCommand sendNovice = new JsonCommand("army.armyUserDataSave");
        sendNovice.appendParam("userId", PadGameVariable.userId);
        sendNovice.appendParam("keySet", "noviceDataStr");
        sendNovice.appendParam("valueSet", padnovice.saveLocalNoviceData());
        GameAuxiliary.sendDataWait(sendNovice, armyUserDataSave_BlackCall);
    }
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {

        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 保存关卡
    /// </summary>
    public void sendSaveCheckpoint()
    {
        // Sends the whole serialized checkpoint record list under the key checkpointIdList, so one
        // save holds all checkpoints.
        JsonCommand sendNovice = new JsonCommand("army.armyUserDataSave");
        sendNovice.appendParam("userId", PadGameVariable.userId);
        sendNovice.appendParam("keySet", "checkpointIdList");
        sendNovice.appendParam("valueSet", padGameData.savecheckpointIdList());
        GameAuxiliary.sendDataWait(sendNovice, armyUserDataSaveCheckpointBlackCall);
    }
    public bool armyUserDataSaveCheckpointBlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 清空布景
    /// </summary>
    private void clearView()
    {
        // Allows the next init call and folds the content panel back to zero height for the next
        // reveal. The victory banner and the medals are not hidden here.
        isOpen = true;
        contentBackGame.SetActive(false);
        contentBackGame.GetComponent<RectTransform>().localScale = new Vector3(1, 0, 1);
        skgfailure.gameObject.SetActive(false);
    }

    /// <summary>
    /// 播放剧情
    /// </summary>
    /// <param name="ss"></param>
    public void playLoadScene(string ss)
    {
        // The checkpoint scene is always loaded first. The story flag is stored only when
        // PlayStore reports that it played, so a story that did not play is tried again on a later
        // exit.
        BriraTroHelper.instance.SceneLoading("checkpoint", 1);
        if (WW.padGameData.GetStoreInfo(ss))
        {
            return;
        }
        if (BriraTroHelper.Instance.PlayStore(2, PadGameVariable.checkpointId))
        {
            WW.padGameData.SetStoreInfo(ss, 1);
        }
    }

    /// <summary>
    /// 奖励的金币
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public int setRewardNum(int _type)
    {
        // This reads the same reward chain as jiangliGame. Entries with the same type are added
        // together; for example, "2#50|2#30" gives 80 for type 2.
        string[] rewardAllList   = UtilTools.splitStrs(DBStoryprice.Get(UtilTools.splitInts(DBInfochapter.Get(PadGameVariable.checkpointId).reward, '#')[1]).priceType, '|');
        // Each entry is "typeId#number". Entries that do not match add nothing, so a type that is
        // not present gives 0.
        int myType = 0;
        for (int i = 0; i < rewardAllList.Length; i++)
        {
            int[]  priceType1 = UtilTools.splitInts(rewardAllList[i], '#');
            int    typeId     = priceType1[0];
            int    number     = priceType1[1];
            if (_type == typeId)
            {
                myType += number;
            }
        }
        return myType;
    }
    /// <summary>
    /// 通过关卡进行数据统计
    /// </summary>
    /// <param name="id"></param>
    public void endThe(int id)
    {
        // Each known checkpoint id sends its own event through both CountUmeng_2 and CountUmeng.
        // Most ids also send a first-clear event through endTheFirst, and an unknown id sends
        // nothing in this chain.
        if (id == 91001)
        {
            SdkManager.Instance.CountUmeng_2(31);
            SdkManager.Instance.CountUmeng(31);
        }
        else if (id == 91002)
        {
            SdkManager.Instance.CountUmeng_2(11);
            SdkManager.Instance.CountUmeng(11);
            endTheFirst(id, 10);
        }
        else if (id == 91003)
        {
            SdkManager.Instance.CountUmeng_2(14);
            SdkManager.Instance.CountUmeng(14);
            endTheFirst(id, 13);
        }
        else if (id == 91004) 
        {
            SdkManager.Instance.CountUmeng_2(17);
            SdkManager.Instance.CountUmeng(17);
            endTheFirst(id, 16);
        }
        else if (id == 91005)
        {
            SdkManager.Instance.CountUmeng_2(20);
            SdkManager.Instance.CountUmeng(20);
            endTheFirst(id, 19);
        }
        else if (id == 91006)
        {
            SdkManager.Instance.CountUmeng_2(23);
            SdkManager.Instance.CountUmeng(23);
            endTheFirst(id, 22);
        }
        else if (id == 91007)
        {
            SdkManager.Instance.CountUmeng_2(75);
            SdkManager.Instance.CountUmeng(75);
            endTheFirst(id, 52);
        }
        else if(id == 91008)
        {
            SdkManager.Instance.CountUmeng_2(76);
            SdkManager.Instance.CountUmeng(76);
            endTheFirst(id, 54);
        }
        else if (id == 91009)
        {
            SdkManager.Instance.CountUmeng_2(77);
            SdkManager.Instance.CountUmeng(77);
            endTheFirst(id, 56);
        }
        else if (id == 91010)
        {
            SdkManager.Instance.CountUmeng_2(78);
            SdkManager.Instance.CountUmeng(78);
            endTheFirst(id, 58);
        }
        else if (id == 91011)
        {
            SdkManager.Instance.CountUmeng_2(79);
            SdkManager.Instance.CountUmeng(79);
            endTheFirst(id, 60);
        }
        else if (id == 91012)
        {
            SdkManager.Instance.CountUmeng_2(80);
            SdkManager.Instance.CountUmeng(80);
            endTheFirst(id, 62);
        }
        else if (id == 91013)
        {
            SdkManager.Instance.CountUmeng_2(81);
            SdkManager.Instance.CountUmeng(81);
            endTheFirst(id, 64);
        }
        else if (id == 91014)
        {
            SdkManager.Instance.CountUmeng_2(82);
            SdkManager.Instance.CountUmeng(82);
            endTheFirst(id, 66);
        }
        else if (id == 91015)
        {
            SdkManager.Instance.CountUmeng_2(83);
            SdkManager.Instance.CountUmeng(83);
            endTheFirst(id, 68);
        }
        else if (id == 91016)
        {
            SdkManager.Instance.CountUmeng_2(84);
            SdkManager.Instance.CountUmeng(84);
            endTheFirst(id, 70);
        }
        else if (id == 91017)
        {
            SdkManager.Instance.CountUmeng_2(85);
            SdkManager.Instance.CountUmeng(85);
            endTheFirst(id, 72);
        }
        else if (id == 91018)
        {
            SdkManager.Instance.CountUmeng_2(86);
            SdkManager.Instance.CountUmeng(86);
            endTheFirst(id, 74);
        }
        //首次通关新挂机关卡
        else if (id == 91019)  //机上偶遇
        {
            endTheFirst(id, 236);//三倍挂机机上遇敌
        }
        else if (id == 91024)  //机上回忆
        {
            endTheFirst(id, 241);//三倍挂机机上回忆
        }
        else if (id == 91030)  //露娜的遗产
        {
            endTheFirst(id, 247);//三倍挂机露娜的遗物
        }
        else if (id == 91036)  //失联的无畏
        {
            endTheFirst(id, 253);//三倍挂机失联的无畏
        }
        else if (id == 91042)  //扣押
        {
            endTheFirst(id, 259);//三倍挂机扣押
        }
        else if (id == 91048)  //围栏
        {
            endTheFirst(id, 265);//三倍挂机围栏
        }
        else if (id == 91054)  //相遇
        {
            endTheFirst(id, 271);//三倍挂机相遇
        }
        else if (id == 91060)  //凉岛
        {
            endTheFirst(id, 277);//三倍挂机凉岛
        }

        // Separately, ids from 91019 to 91060 fall into seven blocks of six, and each block sends
        // its own event, 320 to 326. For example, 91024 sends endTheFirst 241 above and block
        // event 320 here.
        if (id >= 91019 && id <= 91024)   //文明行星海
        {
            SdkManager.Instance.CountUmeng_2(320);//三倍挂机文明行星
            SdkManager.Instance.CountUmeng(320);
        }
        else if (id >= 91025 && id <= 91030)   //无独生命星
        {
            SdkManager.Instance.CountUmeng_2(321);
            SdkManager.Instance.CountUmeng(321);
        }
        else if (id >= 91031 && id <= 91036)  //缔造者星
        {
            SdkManager.Instance.CountUmeng_2(322);
            SdkManager.Instance.CountUmeng(322);
        }
        else if (id >= 91037 && id <= 91042)   //抵抗者星
        {
            SdkManager.Instance.CountUmeng_2(323);
            SdkManager.Instance.CountUmeng(323);
        }
        else if (id >= 91043 && id <= 91048) // 移民星
        {
            SdkManager.Instance.CountUmeng_2(324);
            SdkManager.Instance.CountUmeng(324);
        }
        else if (id >= 91049 && id <= 91054)  //荒芜星
        {
            SdkManager.Instance.CountUmeng_2(325);
            SdkManager.Instance.CountUmeng(325);
        }
        else if (id >= 91055 && id <= 91060)  //落日星
        {
            SdkManager.Instance.CountUmeng_2(326);
            SdkManager.Instance.CountUmeng(326);
        }

        Log.error("回合数统计" + PadGameVariable.roundCount);
        // The round count is passed on for every id, including ids with no event above.
        padGameSet.roundCountStatistical(PadGameVariable.roundCount);
    }
    private void endTheFirst(int id,int typeId)
    {
        // The first-clear event is sent only when the checkpoint has an entry count and that count
        // is at most 1. An id missing from checkpointEnterList sends nothing.
        if (PadGameVariable.checkpointEnterList.ContainsKey(id)&& PadGameVariable.checkpointEnterList[id] <= 1)
        {
            SdkManager.Instance.CountUmeng_2(typeId);
            SdkManager.Instance.CountUmeng(typeId);
        }
    }


    #endregion
}
