/*
 * Edits the price of one stall good and passes the result to the active stallSettingCon. init
 * fills the panel from a bag item for putting away, while initSetll stores an existing stall entry
 * for changing or taking off; both choose which action buttons show. Typing into the gold or
 * diamond field sets the shared currency type and amount. A button click then builds or updates a
 * stallBoothData and calls putawayStall, alterStall or amendStall on stallSettingCon. Callers
 * activate the panel before locating it with FindObjectOfType.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

//摆摊修改摊位界面
public class shelvesAmendStallCon : MonoBehaviour {

    public Image icon;
    public Text goodName;
    public GameObject equioAnimator;

    public InputField goldInput;
    public InputField diamondInput;
    /// <summary>
    /// 0 means no currency chosen yet; the gold field sets 4 and the diamond field sets 2, and the
    /// put-away and change buttons do nothing while this or the amount is 0.
    /// </summary>
    public int cqCurencyType = 0;
    public int cqCurencyNum = 0;

    public Button putawayStallButton;
    public Button soldStallButton;
    public Button amendStallButton;

    public Button closeButton;


    #region 临时变量
    CQPackData myPackItem;
    stallBoothData myStallData;
    /// <summary>
    /// Raised while a handler empties the other field, so that field's handler returns at once
    /// instead of taking over the currency type.
    /// </summary>
    bool isClearingInput = false;
    #endregion
    
    private void Awake()
    {
        putawayStallButton.onClick.AddListener(putawayStallButtonInit);

        soldStallButton.onClick.AddListener(soldStallButtonInit);

        amendStallButton.onClick.AddListener(amendStallButtonInit);

        closeButton.onClick.AddListener(closeButtonInit);
    }

    private void OnEnable()
    {
        goldInput.onValueChanged.AddListener(goldInputInit);
        diamondInput.onValueChanged.AddListener(diamondInputInit);
    }

    //创建摆摊界面
    public void init(CQPackData itPackData, stallOperationType itStallOperationType)
    {
        cq_info_stditems it = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itPackData.DataID);
        icon.sprite = UtilPic.setUGUISprite("Texture/prop/" + it.Looks);
        #region 图片显示
        SpriteAnimator equipmentAnimatorSprite = equioAnimator.GetComponent<SpriteAnimator>();
        if (equipmentAnimatorSprite != null)
        {
            equipmentAnimatorSprite.Init(it.Quality);
        }

        #endregion
        goodName.text = it.Name;

        //给摆摊面板的物品赋值  填上物品的信息
        myPackItem = itPackData;
        // The amount ends at 0 after this reset, so a price must be typed for this item before
        // put-away does anything.
        cqCurencyNum = 0;
        cqCurencyType = 0;
        goldInput.text = "";
        diamondInput.text = "";
        // Put-away shows only the put-away button; sold and amend both show the take-off and
        // change buttons instead.
        if (itStallOperationType == stallOperationType.stallOperation_putaway)
        {
            setShelvexButtonBool(true, false, false);
        }
        else if (itStallOperationType == stallOperationType.stallOperation_sold)
        {
            setShelvexButtonBool(false, true, true);
        }
        else if (itStallOperationType == stallOperationType.stallOperation_amend)
        {
            setShelvexButtonBool(false, true, true);
        }
    }
    //获取摊位信息
    public void initSetll(stallBoothData itStallData, stallOperationType itStallOperationType)
    {
        //获取摊位信息
        //给摆摊面板的物品赋值  填上物品的信息
        myStallData = itStallData;
        // Only the entry and the buttons are set here; the icon, the name and the price fields
        // keep what they last showed.
        if (itStallOperationType == stallOperationType.stallOperation_putaway)
        {
            setShelvexButtonBool(true, false, false);
        }
        else if (itStallOperationType == stallOperationType.stallOperation_sold)
        {
            setShelvexButtonBool(false, true, true);
        }
        else if (itStallOperationType == stallOperationType.stallOperation_amend)
        {
            setShelvexButtonBool(false, true, true);
        }
    }

    //设置摆摊面板按钮显示
    public void setShelvexButtonBool(bool isShow_1,bool isShow_2 ,bool isShow_3)
    {
        putawayStallButton.gameObject.SetActive(isShow_1);
        soldStallButton.gameObject.SetActive(isShow_2);
        amendStallButton.gameObject.SetActive(isShow_3);
    }

    //上架摆摊时点击
    public void putawayStallButtonInit()
    {
        // Both values come only from the input handlers; for example, typing 50 into the gold
        // field gives type 4 and amount 50, and the new entry takes the bag item's Id as its key.
        if(cqCurencyType != 0 && cqCurencyNum != 0)
        {
            //数值都正常时
            //构建摆摊物品类型
            stallBoothData addData = new stallBoothData();

            addData.Id = myPackItem.Id;
            addData.StallPackData = myPackItem;
            addData.CurrencyType = cqCurencyType;
            addData.CurrencyNum = cqCurencyNum;

            stallSettingCon itsetStalll = FindObjectOfType<stallSettingCon>();
            if(itsetStalll != null)
            {
                itsetStalll.putawayStall(addData);
            }
        }
    }
    //下架摆摊时点击
    public void soldStallButtonInit()
    {
        stallSettingCon itsetStalll = FindObjectOfType<stallSettingCon>();
        if (itsetStalll != null)
        {
            // stallSettingCon.amendStall removes the stored entry by Id and returns the good to
            // the bag.
            itsetStalll.amendStall(myStallData);
        }
    }
    //修改摆摊时点击
    public void amendStallButtonInit()
    {
        // The new price is written into the stored entry object itself, and alterStall then stores
        // it again under the same Id.
        if (cqCurencyType != 0 && cqCurencyNum != 0)
        {
            //数值都正常时
            myStallData.CurrencyType = cqCurencyType;
            myStallData.CurrencyNum = cqCurencyNum;

            stallSettingCon itsetStalll = FindObjectOfType<stallSettingCon>();
            if (itsetStalll != null)
            {
                itsetStalll.alterStall(myStallData);
            }
        }
    }
    //输入时判断是否能出现值＝＝判断输入的值类型
    private void goldInputInit(string arg0)
    {
        if (isClearingInput) return;
        // An emptied field leaves the type at 4 but the amount at 0, so no action is taken until a
        // number is entered.
        cqCurencyType = 4;
        // Clearing the other field does not run its handler, so the last field typed into
        // decides the type.
        isClearingInput = true;
        diamondInput.text = "";
        isClearingInput = false;

        Log.log("正在输入金币数量" + goldInput.text);
        if(goldInput.text != "")
        {
            // An empty field resets the price to 0.
            cqCurencyNum = int.Parse(goldInput.text);
        }
        else
        {
            cqCurencyNum = 0;
        }

    }
    private void diamondInputInit(string arg0)
    {

        if (isClearingInput) return;
        // Mirrors the gold handler: typing here sets type 2 and empties the gold field.
        cqCurencyType = 2;
        isClearingInput = true;
        goldInput.text = "";
        isClearingInput = false;
        Log.log("正在输入元宝数量" + diamondInput.text);
        if(diamondInput.text != "")
        {
            cqCurencyNum = int.Parse(diamondInput.text);
        }
        else
        {
            cqCurencyNum = 0;
        }
    }

    //关闭该面板
    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
