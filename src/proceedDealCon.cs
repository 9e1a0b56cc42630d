/*
 * Runs the popup for one item in a trade. init parses an id#count#tableId string, copies the
 * matching pack entry into myItem with the string's count, resets the quantity controls, and picks
 * which panels and buttons show from the open type. Put-in hands single units straight to
 * dealViewCon and opens the quantity panel for stacks; take-out removes the item. The decrement
 * and increment buttons, the slider and inputNum are kept in step and bounded by goldNumMax, and
 * confirm adds the entered count. All button and slider listeners are attached once in Start.
 */
using LitJson;
using System;
using WW;
using UnityEngine;
using UnityEngine.UI;

public class proceedDealCon : MonoBehaviour
{

    public GameObject confirmDeal;
    public GameObject confirmDealNum;

    public Button putInButton;
    public Button takeOutButton;
    public Button closeConfirmDealButton;

    public Button confirmNum;
    public Button cancelNum;

    public InputField inputNum;
    public Button closeConfirmDealNum;
    public Button jianNumButton;
    public Button jiaNumButton;
    public Slider numSlider;

    /// <summary>
    /// Upper bound for the quantity controls, taken from the count field of the item string.
    /// </summary>
    public int goldNumMax;

    /// <summary>
    /// A fresh copy of the pack entry. Num comes from the string rather than the stored prop, and
    /// the copy stays empty if getProp finds nothing.
    /// </summary>
    private CQPackData myItem;
    private propDetailsEnumType myOpenType;

    public Text nameText;
    public Text typeText;
    public Image goldIcon;
    public Text jobText;
    public Text textLevel;
    public Text sexText;
    public Text nameInputText;
    public Image goldIconInput;
    void Start()
    {
        putInButton.onClick.AddListener(putInButtonInit);
        takeOutButton.onClick.AddListener(takeOutButtonInit);

        confirmNum.onClick.AddListener(confirmNumInit);
        cancelNum.onClick.AddListener(cancelNumInit);
        closeConfirmDealButton.onClick.AddListener(closeConfirmDealButtonInit);
        closeConfirmDealNum.onClick.AddListener(closeConfirmDealNumInit);

        jianNumButton.onClick.AddListener(jianGoldButtonInit);
        jiaNumButton.onClick.AddListener(jiaGoldButtonInit);

        numSlider.onValueChanged.AddListener(slideChooseButton);
    }

    /// <summary>
    /// itItemId holds '#'-separated integers: item id, count, table id. For example, 57#10#3001
    /// gives pack item 57, goldNumMax 10 and table row 3001.
    /// </summary>
    public void init(string itItemId, propDetailsEnumType openType)
    {
        myOpenType = openType;
        int[] itemInfo = UtilTools.splitInts(itItemId, '#', StringSplitOptions.RemoveEmptyEntries);
        CQPackData prop = UtilJsonData.getProp(itemInfo[0]);
        myItem = new CQPackData();
        if (prop != null)
        {
            Log.log("id====" + UtilJsonData.getProp(itemInfo[0]).Id);
            myItem.Id = prop.Id;
            myItem.DataID = prop.DataID;
            myItem.OtherAtt = prop.OtherAtt;
            myItem.Bind = prop.Bind;
            myItem.Place = prop.Place;
            myItem.Num = itemInfo[1];
        }
        goldNumMax = itemInfo[1];
        // The text starts at 1 while the slider starts at 0, so the two agree only after the first
        // button press or slide.
        inputNum.text = "1";
        numSlider.value = 0;
        // dalGoodPack shows confirm with put-in, and dalGoodOnOur shows confirm with take-out.
        // dalGoodOppsite and dalCurrencyDeal_1 hide everything, and other types leave visibility
        // unchanged.
        if (myOpenType == propDetailsEnumType.dalGoodPack)
        {
            isConfirShow(true, false);
            isSonfirmIsshow(true, false);
        }
        else if (myOpenType == propDetailsEnumType.dalGoodOppsite)
        {
            isConfirShow(false, false);
            isSonfirmIsshow(false, false);
        }
        else if (myOpenType == propDetailsEnumType.dalGoodOnOur)
        {
            isConfirShow(true, false);
            isSonfirmIsshow(false, true);
        }else if (myOpenType == propDetailsEnumType.dalCurrencyDeal_1)
        {
            isConfirShow(false, false);
            isSonfirmIsshow(false, false);
        }

        setGoldInfo(itemInfo);
    }

    /// <summary>
    /// Uses the same parsing and reset as init, but leaves panel visibility and the item text
    /// untouched.
    /// </summary>
    public void dragInit(string itItemId, propDetailsEnumType openType)
    {
        myOpenType = openType;
        int[] itemInfo = UtilTools.splitInts(itItemId, '#', StringSplitOptions.RemoveEmptyEntries);
        CQPackData prop = UtilJsonData.getProp(itemInfo[0]);
        myItem = new CQPackData();
        if (prop != null)
        {
            Log.log("id====" + UtilJsonData.getProp(itemInfo[0]).Id);
            myItem.Id = prop.Id;
            myItem.DataID = prop.DataID;
            myItem.OtherAtt = prop.OtherAtt;
            myItem.Bind = prop.Bind;
            myItem.Place = prop.Place;
            myItem.Num = itemInfo[1];
        }
        goldNumMax = itemInfo[1];
        inputNum.text = "1";
        numSlider.value = 0;
        
    }

    /// <summary>
    /// Counts down to 0 and moves the slider to count/goldNumMax, e.g. 5 of 10 becomes 4 and 0.4.
    /// Setting the slider raises onValueChanged, so slideChooseButton rewrites the text from the
    /// slider value.
    /// </summary>
    public void jianGoldButtonInit()
    {
        int count = int.Parse(inputNum.text);
        if (count > 0)
        {
            count = count - 1;
            inputNum.text = count.ToString();
            numSlider.value = count / (float)goldNumMax;
        }
        else
        {
            Log.log("数量以为0");
        }
    }

    /// <summary>
    /// Counts up to goldNumMax, e.g. 9 of 10 becomes 10 and slider 1.0. At the limit it only logs.
    /// </summary>
    public void jiaGoldButtonInit()
    {
        int count = int.Parse(inputNum.text);
        if (count < goldNumMax)
        {
            count = count + 1;
            inputNum.text = count.ToString();
            numSlider.value = count / (float)goldNumMax;
        }
        else
        {
            Log.log("数量已到最大");
        }
    }

    /// <summary>
    /// Maps the 0–1 slider onto 0 to goldNumMax and rounds for display with F0. For example, 0.37
    /// with a max of 10 gives 3.7, shown as 4.
    /// </summary>
    public void slideChooseButton(float arg0)
    {
       
         Log.log("滑动选择物品数量"+arg0);
        Log.log("numSlider.value"+ numSlider.value);
        Log.log("goodsNum" + goldNumMax);
            float slidePercentage = goldNumMax * arg0;
            inputNum.text = slidePercentage.ToString("F0");
    }

    /// <summary>
    /// Reads the table row from the third field. If no row is found, the previous text stays, and
    /// the level line is always fixed at 1.
    /// </summary>
    public void setGoldInfo(int[] propItemId)
    {
        cq_info_stditems it = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, propItemId[2]);
        if (it != null)
        {
            nameText.text = it.Name;
            typeText.text = "类型：" + GameSet.getSetMode(it.StdMode);
            jobText.text = "职业：" + CQGameSet.setJobTypeText(it.Profession);
            textLevel.text = "等级：1";
        }
    }

    /// <summary>
    /// The first flag controls the confirm panel and the second the quantity panel.
    /// </summary>
    public void isConfirShow(bool isShow, bool isShow_2)
    {
        confirmDeal.SetActive(isShow);
        confirmDealNum.SetActive(isShow_2);
    }

    /// <summary>
    /// The first flag controls the put-in button and the second the take-out button.
    /// </summary>
    public void isSonfirmIsshow(bool isShow_1, bool isShow_2)
    {
        putInButton.gameObject.SetActive(isShow_1);
        takeOutButton.gameObject.SetActive(isShow_2);
    }

    /// <summary>
    /// Stacks open the quantity panel; a single unit is added directly with count 1.
    /// </summary>
    public void putInButtonInit()
    {
        if(myItem.Num > 1)
        {
            isConfirShow(false, true);
        }
        else
        {
            isConfirShow(false, false);
            // The trade window is looked up at click time; if none exists, the item is silently
            // not added.
            dealViewCon dealCon = FindObjectOfType<dealViewCon>();
            if (dealCon != null)
            {
                dealCon.addOnOurData(myItem, 1);
            }
        }
    }

    public void takeOutButtonInit()
    {
        isConfirShow(false, false);
        dealViewCon dealCon = FindObjectOfType<dealViewCon>();
        if (dealCon != null)
        {
            dealCon.delOnoutData(myItem);
        }
        Log.log("直接取出" + myItem.Num);
    }

    /// <summary>
    /// Currency mode ignores confirm entirely. Otherwise the count must be between 1 and
    /// myItem.Num, and both accepted and rejected counts close the popups.
    /// </summary>
    public void confirmNumInit()
    {
        if(myOpenType != propDetailsEnumType.dalCurrencyDeal_1)
        {
            int count = int.Parse(inputNum.text);
            if (count <= myItem.Num && count > 0)
            {
                dealViewCon dealCon = FindObjectOfType<dealViewCon>();
                if (dealCon != null)
                {
                    dealCon.addOnOurData(myItem, count);
                }
            }
            else
            {
                Log.log("数量不足");
            }
            isConfirShow(false, false);
        }
    }

    /// <summary>
    /// This and the two close handlers below all hide both panels.
    /// </summary>
    public void closeConfirmDealButtonInit()
    {
        isConfirShow(false, false);
    }

    public void closeConfirmDealNumInit()
    {
        isConfirShow(false, false);
    }

    public void cancelNumInit()
    {
        isConfirShow(false, false);
    }
}
