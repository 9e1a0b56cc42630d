/*
 * Shows one hero card on the lineup screen and tells a tap from a long press. Pointer down stamps
 * the time, Update fires onLongPress once the hold passes durationThreshold, and the click handler
 * then skips the tap. A tap on a hero whose IsTheBattle is 1 sets it to 0 in
 * PadGameVariable.heroDataList, asks toPlay to rebuild both lists and saves the hero list to the
 * server. A long press opens toPlay's tick view with the hero's skill, and releasing the pointer
 * hides it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using QUAVIRA;
public class theBattleItem : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerClickHandler
{
    public Image headImage;
    public Image soldiersTypeImage;
    public Text levelText;
    public Text nameText;
    /// <summary>
    /// Awake wires both events to this card's own handlers, so any further listeners added in the
    /// inspector run alongside them.
    /// </summary>
    public UnityEvent onLongPress = new UnityEvent();
    public UnityEvent onClick = new UnityEvent();
    public float durationThreshold = 1.0f;
    WW.heroData myheroData;
    private bool isPointerDown = false;
    /// <summary>
    /// Set when the hold fires and read by OnPointerClick, so a press that already opened the skill
    /// view does not also count as a tap; it is reset on each new press.
    /// </summary>
    private bool longPressTriggered = false;
    private float timePressStarted;
    private void Awake()
    {
        onLongPress.AddListener(delegate
        {
            WW.Log.error("长按方法");
            onLongPressInit();
        });
        onClick.AddListener(delegate
        {
            WW.Log.error("点击方法");
            onClickInit();
        });
    }
    void Update()
    {
        // With the default threshold of 1.0, a press at Time.time 5.0 fires on the first frame
        // after 6.0, and only once per press because longPressTriggered is then set.
        if (isPointerDown && !longPressTriggered && Time.time - timePressStarted > durationThreshold)
        {
            WW.Log.error("开始长按");
            longPressTriggered = true;
            onLongPress.Invoke(); // 触发事件
        }
    }

    public void init(WW.heroData itheroData)
    {
        myheroData = itheroData;
        levelText.text = itheroData.Level.ToString();
        DBInfocardnew cardData = DBInfocardnew.Get(itheroData.Id);
        nameText.text = cardData.name;
        headImage.sprite = WW.UtilPic.setUGUISprite("UI/head/" + cardData.pic);
        // The DBPadbead key is the card id offset by 30000, so card 4 reads record 30004 for its
        // troop-type icon.
        DBPadbead padbaedData = DBPadbead.Get(30000 + cardData.id);
        soldiersTypeImage.sprite = WW.UtilPic.setUGUISprite("UI/zdui/" + padbaedData.headType);
    }

    void onClickInit()
    {
        // Only cards with IsTheBattle equal to 1 respond; taps on cards in the other list do
        // nothing.
        if (myheroData.IsTheBattle == 1)
        {
            if (PadGameVariable.heroDataList.ContainsKey(myheroData.Id))
            {
                if (myheroData.Id == 4)
                {
                    SdkManager.Instance.CountUmeng(34);
                }
                else if (myheroData.Id == 5)
                {
                    SdkManager.Instance.CountUmeng(35);
                }
                // The shared dictionary entry is changed before toPlay rebuilds, so the rebuild
                // moves this hero into the IsTheBattle 0 list and the saved hero list carries the
                // new value.
                PadGameVariable.heroDataList[myheroData.Id].IsTheBattle = 0;
                toPlay tpy = FindObjectOfType<toPlay>();
                if (tpy != null)
                {
                    tpy.createTheBateleItem();
                    tpy.createnotTheBateleItem();
                }
                
                JsonCommand requestCommand = new JsonCommand("army.armyUserDataSave");
                requestCommand.appendParam("userId", PadGameVariable.userId);
                requestCommand.appendParam("keySet", "heroDataList");
                requestCommand.appendParam("valueSet", padGameData.saveHeroDataList());
                GameAuxiliary.sendDataWait(requestCommand, armyUserDataSave_BlackCall);
                // When novice step 11 reports 1, the tap completes it, opens step 16, saves the
                // novice data and hides the lineup hint.
                if (padnovice.havaNoviceType(11) == 1&&padnovice.havaNoviceType(11)!=2)
                {
                    padnovice.setCompleteNoviceData_2(11);
                    padnovice.openCompleteNoviceData_2(16);
                    sendSaveLoaclNov();
                    SdkManager.Instance.CountUmeng(29);
                    if (tpy!=null)
                    { tpy.closeNovice(); }
                    if (chooseView._instance!=null)
                    {
                        chooseView._instance.isNovice();
                    }
                }
            }
        }
    }

    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            WW.Log.log("GetRemainTime_BlackCall");
        }
        // Returns the request's success flag to sendDataWait; on success it only logs.
        return data.isSuccess();
    }

    public void sendSaveLoaclNov()
    {
        JsonCommand requestCommand = new JsonCommand("army.armyUserDataSave");
        requestCommand.appendParam("userId", PadGameVariable.userId);
        requestCommand.appendParam("keySet", "noviceDataStr");
        requestCommand.appendParam("valueSet", padnovice.saveLocalNoviceData());
        GameAuxiliary.sendDataWait(requestCommand, armyUserDataSave_NovBlackCall);
    }

    public bool armyUserDataSave_NovBlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            WW.Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }
    void onLongPressInit()
    {
        toPlay tpy = FindObjectOfType<toPlay>();
        if (tpy!=null)
        {
            tpy.tickViewGameShow(true);
            // Reads the second '|'-separated value of the card's skill field, so the skill string
            // needs at least two entries.
            int[] tickeA = UtilTools.splitInts(DBInfocardnew.Get(myheroData.Id).skill, '|');
            trickView tk = FindObjectOfType<trickView>();
            if (tk!=null)
            {
                tk.init(myheroData.Id, tickeA[1]);
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        timePressStarted = Time.time;
        isPointerDown = true;
        longPressTriggered = false;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
        toPlay tpy = FindObjectOfType<toPlay>();
        if (tpy != null)
        {
            tpy.tickViewGameShow(false);
        }
    }
    /// <summary>
    /// Leaving the card cancels a pending long press but does not hide a skill view that is already
    /// open; OnPointerUp does that.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerDown = false; // 离开按钮区域，取消长按
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!longPressTriggered)
        {
            onClick.Invoke();
        }
    }
}
