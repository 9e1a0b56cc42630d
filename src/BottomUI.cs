/*
 * Drives the bottom bar of the fight screen: the row of prepared cards, the next-card preview, the
 * energy bar, a match clock and a few toggled panels. setCards builds or reuses one sprite per
 * slot in prepareCards and attaches a CardInfoSaver holding the card id and level. setChoose then
 * raises one of those sprites by 10 units, tracks it in currSelect and puts cardBg behind it.
 * OnEnable schedules cardAppear 3.5 seconds later; cardAppear drops every card 300 units and
 * chains one 0.1-second TweenPosition per card back to y 0. The static istrue flag, switched
 * through SetTimes, decides whether Update advances the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using QUAVIRA;
using Random = UnityEngine.Random;

public class BottomUI : MonoSingleton<BottomUI> {
    public static void TrLua()
    {
 
        Log.error(MonoHelper.PrintLog);
    }

    //静态的能量值大小调整
    public static bool istrue = true;

    /// <summary>
    /// Card sprites in slot order. The index passed to setCards is a position in this list, and
    /// setChoose only accepts objects found here.
    /// </summary>
    private List<UISprite> prepareCards = new List<UISprite>();

    public UISprite nextCard;

    public UISprite power;

    /// <summary>
    /// Full width of the energy bar, read from power in Awake. setPower scales against it, so Awake
    /// must run before the first setPower call.
    /// </summary>
    private int maxWidth;

    public UISprite currSelect;

    public UISprite cardBg;

    public UIGrid grid;

    public GameObject nengLiangTiao;

    public UILabel nengLiangLableNum;

    public UILabel zongnengLiangLableNum;

    /// <summary>
    /// Scratch position used to swap the two flag objects in OnEnable.
    /// </summary>
    private Vector3 temp;

    /// <summary>
    /// 屏幕的fpslabel 主按钮注册了该函数委托
    /// </summary>
    public UILabel showFpsUIlabel;

    /// <summary>
    /// 主按钮 引用该类
    /// </summary>
    public fangbingquyu _fangBing;
    /// <summary>
    /// 静态时间
    /// </summary>
    private static string ShowTime = "00:00";
    public UnityEngine.GameObject storyDuiHuazuo;
    public UnityEngine.GameObject storyDuiHuayou;
    /// <summary>
    /// 牌出现数量
    /// </summary>
    int appearCount = 0;
    /// <summary>
    /// 计时器
    /// </summary>
    private float timer = 0;
    /// <summary>
    /// 判断时
    /// </summary>
    private int i = 0;

    /// <summary>
    /// 状态未打开,战报详情按钮
    /// </summary>
    public GameObject CLose_;
    /// <summary>
    /// 状态打开,战报详情按钮
    /// </summary>
    public GameObject Open_;
    /// <summary>
    /// 动态时间
    /// </summary>
    public UILabel Show_time;

    /// <summary>
    /// 拒绝视频预制件
    /// </summary>
    public GameObject Voied_Prefab;

    /// <summary>
    /// 能量显示，必须显示在最前颜，所以必要的时候关视频
    /// </summary>
	public void OnEnable() {
		CloseVoied_Prefab();
        if (GameVariable.storyFight) {
            transform.Find("qiziA").gameObject.SetActive(false);
            transform.Find("qiziB").gameObject.SetActive(false);
        }

        // With novice progress of 90 or less the same card entrance runs, and afterwards every
        // card collider under grid is disabled so the cards cannot be tapped.
        if (GameVariable.noviceXinShou <= 90) {
            DTime.ExecuteAfterSeconds(3.5f, () => {
                cardAppear();
                foreach (BoxCollider b in grid.GetComponentsInChildren<BoxCollider>()) {
                    b.enabled = false;
                }
            });
        } else {
            DTime.ExecuteAfterSeconds(3.5f, cardAppear);
        }

        //故意回避了，传出来的是数据交互的UI_ID
        MonoHelper.qiziNumB = GameVariable.aWarFlag;
        MonoHelper.qiziNumA = GameVariable.bWarFlag;
        // When the player is not side A and this is not a story fight, the positions of the two
        // flag objects are swapped through temp.
        if (UtilFight.roleOwn != "A" && !GameVariable.storyFight) {
            temp = transform.Find("qiziA").position;
            transform.Find("qiziA").position = transform.Find("qiziB").position;
            transform.Find("qiziB").position = temp;
        }
        CLose_.SetActive(false);
    }

    public void Awake()
    {
        _fangBing = FindObjectOfType<fangbingquyu >();
        maxWidth = power.width;
        cardBg.enabled = false;
    }

    void Start()
    {
        // Start writes the static "00:00" only when the clock is off; while istrue is set, Update
        // overwrites the label every frame anyway.
        if (istrue) return;
        Show_time.text = ShowTime;

    }

    public void setPower(float power)
    {
        // The width scales linearly: with maxWidth 200 and MaxPower 10, a power of 5 gives width
        // 100.
        this.power.width = (int)(maxWidth * power / GameVariable.fightData.FightControlInfo.MaxPower);
        if (nengLiangTiao != null)
        {
            // The full-energy marker shows only at MaxPower or above.
            if (power >= GameVariable.fightData.FightControlInfo.MaxPower)
                nengLiangTiao.SetActive(true);
            else
                nengLiangTiao.SetActive(false);
            // The label number is worked back from the bar width rather than from power, so it
            // shows what the bar shows: width 100 / (200 / 10) prints 5.
            nengLiangLableNum.text = ("[FF6DFFFF][i]" + (this.power.width / (maxWidth / GameVariable.fightData.FightControlInfo.MaxPower)).ToString("f0") + "[/i][-]/" + GameVariable.fightData.FightControlInfo.MaxPower);
        }

    }
    //选择卡牌时，设置卡牌上移  存储被选择的卡牌信息。
    public void setChoose(GameObject obj)
    {
        // A null obj clears the selection. The raised card drops back by 10 and the same deselect
        // calls as in the branches below run.
        if (obj == null) {
            if (currSelect != null)
            {
                currSelect.transform.localPosition -= new Vector3(0, 10);
                FightPreLoad.Instance.setLeftRightTrue();
                if (_fangBing != null && GameVariable.storyFight)
                {
                    _fangBing.setOpenCount();
                }
            }
            //这两个赋值不能调换，要对原来选择的卡牌恢复
            currSelect = null;
            cardBg.enabled = false;
            return;
        }
        // Choosing the card that is already raised toggles it off.
        if (currSelect != null && currSelect.gameObject == obj)
        {            
            currSelect.transform.localPosition -= new Vector3(0, 10);
            FightPreLoad.Instance.setLeftRightTrue();
            if (_fangBing != null && GameVariable.storyFight)
            {
                _fangBing.setOpenCount();
            }
            //这两个赋值不能调换，要对原来选择的卡牌恢复
            currSelect = null;
            cardBg.enabled = false;
            return;
        }
        // Otherwise obj must be one of the prepared cards, and any other object leaves the
        // selection unchanged. The previous card is lowered before the new one is raised by 10,
        // and cardBg moves to the raised position.
        foreach (UISprite u in prepareCards)
        {
            if (u.gameObject == obj)
            {
                if (currSelect != null)
                {
                    currSelect.transform.localPosition -= new Vector3(0, 10);
                    FightPreLoad.Instance.setLeftRightTrue();
                    if (_fangBing != null && GameVariable.storyFight)
                    {
                        _fangBing.setOpenCount();
                    }
                }
                u.gameObject.transform.localPosition += new Vector3(0, 10);
                currSelect = u;
                cardBg.enabled = true;
                cardBg.transform.localPosition = currSelect.transform.localPosition;
                return;
            }
        }
    }
    //设置卡牌排序

  


    public void setCards(int index, int cardInfoID, long time, int level)
    {
        //导入主题大牌组
        info_card_new _card = GameData.getInstance.getTableByID<info_card_new>(
            TABLE_NAME.info_card_new,
            cardInfoID
            );
        UISprite uis;
        // An existing slot is reused with its current picture; only a new slot gets a sprite from
        // _card.PicBig and a cooldown through setCD. The new sprite is appended and then read back
        // as prepareCards[index], so index must equal Count on this branch.
        if (index < prepareCards.Count)
        {
            uis = prepareCards[index];

        }
        else
        {
            //lua传过来准备好的牌值，根据_card赋予相应的名字（大牌表）
            uis = UtilPic.addNewUISprite(_card.PicBig(), grid.gameObject);

            prepareCards.Add(uis);
            uis.depth = 9;
            setCD(cardInfoID, time);
        }

        // A 90 by 112 collider is added once, so the card can receive clicks.
        if (uis.GetComponent<BoxCollider>() == null)
        {
            uis.gameObject.AddComponent<BoxCollider>().size = new Vector3(90, 112, 0);
        }
        if (prepareCards[index].GetComponent<CardInfoSaver>() == null)
        {
            prepareCards[index].gameObject.AddComponent<CardInfoSaver>();
        }
        CardInfoSaver _cis = prepareCards[index].GetComponent<CardInfoSaver>();
        // The saver's id, level and index are overwritten on every call, whether the slot is
        // reused or new.
        _cis.setInfoCard(cardInfoID, level);
        _cis.index = index;
        // Asks the UIGrid to lay out its children again after a card is added or changed.
        grid.repositionNow = true;
    }
    //设置下一张卡牌
    public void setNextCard(int cardInfoID, int level)
    {
        info_card_new _card = GameData.getInstance.getTableByID<info_card_new>(
            TABLE_NAME.info_card_new,
            cardInfoID
            );
        // An unknown card id leaves the preview as it was.
        if (_card == null)
            return;
        UtilPic.setUISprite(_card.PicBig(), nextCard);
        // The preview card is shown at half scale.
        nextCard.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        Debug.LogError(MonoHelper.PrintLog + "执行到这里124555");

        if (nextCard.GetComponent<CardInfoSaver>() == null)
        {
            nextCard.gameObject.AddComponent<CardInfoSaver>();
        }
        CardInfoSaver infoSaver=nextCard.GetComponent<CardInfoSaver>();

        Debug.LogError(MonoHelper.PrintLog +infoSaver);
        infoSaver.setInfoCard(cardInfoID, level);
    }
    public void setCD(int infoId, long _time)
    {
        // The cooldown object is placed under the second child of the grid's parent and named
        // after the card id. The Find below looks it up by the path Sprite/zhezhao/<id>, so that
        // path must lead to the same parent.
        GameObject _gameObject = GameAuxiliary.getPrefab("Fight/fightCD");

        _gameObject.transform.parent = grid.transform.parent.transform.GetChild(1);
        _gameObject.transform.localScale = Vector3.one;
        _gameObject.transform.localPosition = new Vector3(_gameObject.transform.localPosition.x, _gameObject.transform.localPosition.y, 0);
        _gameObject.name = infoId.ToString();
        info_card_new _card = GameData.getInstance.getTableByID<info_card_new>(
            TABLE_NAME.info_card_new,
            infoId
            );

        Transform tempCD = transform.Find("Sprite/zhezhao/" + infoId.ToString());

        // StartCD runs after a delay of three current frame durations, with the millisecond time
        // converted to seconds: 5000 becomes 5.
        DTime.ExecuteAfterSeconds(3 * Time.deltaTime, () => {
            float sec = _time / 1000f;
            tempCD.GetComponent<FightCD>().StartCD(sec);
        });
    }

    //测试函数
    public void hello()
    {
        Log.log("HELLLLL");
    }

    /// <summary>
    /// 卡牌打电话动画 
    /// </summary>
    public void cardAppear()
    {
        // Each card is first pushed 300 below its place, then cardAnimation raises them one at a
        // time.
        appearCount = 0;

        for (int i = 0; i < prepareCards.Count; i++)
        {
            prepareCards[i].transform.localPosition = new Vector3(prepareCards[i].transform.localPosition.x, prepareCards[i].transform.localPosition.y - 300, prepareCards[i].transform.localPosition.z);

        }

        cardAnimation();
    }
    /// <summary>
    /// 卡牌循环动画
    /// </summary>
	private void cardAnimation()
    {
        // Each call adds a 0.1-second TweenPosition to the next card, moving it to y 0, and hooks
        // itself to that tween's onFinished. With 3 cards the entrance takes about 0.3 seconds,
        // and the chain stops once appearCount reaches the card count.
        if (appearCount < prepareCards.Count)
        {
            TweenPosition _tween = prepareCards[appearCount].gameObject.AddComponent<TweenPosition>();
            _tween.from = new Vector3(prepareCards[appearCount].transform.localPosition.x, prepareCards[appearCount].transform.localPosition.y, prepareCards[appearCount].transform.localPosition.z);
            _tween.to = new Vector3(prepareCards[appearCount].transform.localPosition.x, 0, prepareCards[appearCount].transform.localPosition.z);
            _tween.duration = 0.1f;
            appearCount++;
            EventDelegate.Add(_tween.onFinished, cardAnimation);
        }

    }

    /// <summary>
    /// 显示FPS
    /// </summary>
    /// <param name="time"></param>
	public void ShowFPS(float time)
	{
		// A time of zero or less is shown as 1.
		if (time <= 0)
			time = 1;
		
		// The label stays hidden unless the fps.Show system value is true.
		if (!UtilEnum.getSystemValueBool ("fps.Show")) {
			showFpsUIlabel.gameObject.SetActive (false);
			return;
		}
		showFpsUIlabel.gameObject.SetActive (true);
		// Shows the value truncated to whole milliseconds.
		showFpsUIlabel.text = ((int)time).ToString () + "ms";
	}

    public void Open_Video()
    {
    }

    public void Close_Viedo()
    {
    }

	void Update () {
        // istrue is static, so SetTimes turns the clock on or off for every instance at once.
        if (istrue == true)
        {
            timer += Time.deltaTime;

            if (timer > 0)
            {
                // After 60 seconds timer resets and the minute count i rises. Seconds are not
                // zero-padded, so 1 minute 5 seconds shows as 1:5.
                if (timer > 60)
                {
                    timer = 0;
                    i++;
                }
                Show_time.text = i.ToString() + ":" + ((int)timer % 60).ToString();
            }
        }
    }


    /// <summary>
    /// 是否点击战报按钮 设置生效
    /// </summary>
    /// <param name="isShow1"></param>
    /// <param name="isShow2"></param>
	void setRewardDetail(bool isShow1 , bool isShow2){

		// The two callers below always set Open_ and CLose_ to opposite states.
		NGUITools.SetActive (Open_, isShow1);
		NGUITools.SetActive (CLose_, isShow2);
	}
	public void openRewardDetail(){
		setRewardDetail (true, false);
	}

	public void closeRewaedDetail(){
		setRewardDetail (false, true);
	}
    /// <summary>
    /// 是否开启计时器
    /// </summary>
    /// <param name="num"></param>
    public static void SetTimes(int num)
    {
        // A value of 1 stops the clock and 2 starts it; any other value leaves it unchanged.
        if (num == 1) {
            istrue = false;
        } else if (num == 2) {
            istrue = true;

        }
    }
	/// <summary>
	/// 是否打开关闭 拒绝视频预制件
	/// </summary>
	public void SetVoied_Prefab(bool isShow)
	{
		NGUITools.SetActive(Voied_Prefab, isShow);
	}
	public void OpenVoied_Prefab()
	{
		SetVoied_Prefab (true);
	}
	public void CloseVoied_Prefab()
	{
		SetVoied_Prefab (false);
	}
}
