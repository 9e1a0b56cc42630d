/*
 * Shows one stall entry as a row in the stall settings list and opens the edit panel for it when
 * clicked. stallSettingCon.setShopItem calls init with an entry from the shared stall list. A
 * click activates the edit panel first and then hands the same entry object to
 * shelvesAmendStallCon.initSetll in amend mode, so later price edits change that entry directly.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

//摆摊设置界面中摆摊界面的list物体上
public class stalllSettingShopItemCon : MonoBehaviour {

    public Button thisSelfButton;
    public Button goldIconButton;
    public Image chooseBackIcon;

    stallBoothData myStallData = null;

    public Image goldIcon;
    public GameObject equioAnimator;
    public Text nameText;
    public Text sellingPriceNum;
    //价格类型
    public Image moneyIcon;
    public Text goodNum;

    void Start ()
    {
        // Listeners are added in Start, which runs once per object, so a pooled row that is reused
        // is not given them again.
        thisSelfButton.onClick.AddListener(thisSelfButtonInit);

        goldIconButton.onClick.AddListener(goldIconButtonInit);
    }

    public void init(stallBoothData itStallData)
    {
        //传递数据给该物体
        myStallData = itStallData;
        setMessage(itStallData);
    }

    //点击该列表条
    public void thisSelfButtonInit()
    {
        // Clicking hides the selection highlight and then opens the editor.
        setChooseBool(false);
        openShelvesAmendStall();
    }

    //点击货币图标时
    public void goldIconButtonInit()
    {

    }

    //打开修改摆摊详情界面
    public void openShelvesAmendStall()
    {
        stallSettingCon itStallSettingCon = FindObjectOfType<stallSettingCon>();
        if (itStallSettingCon != null)
        {
            itStallSettingCon.shelvesAmendStallBoll(true);
        }
        shelvesAmendStallCon itshelvesAmendStall = FindObjectOfType<shelvesAmendStallCon>();
        if(itshelvesAmendStall != null)
        {
            itshelvesAmendStall.initSetll(myStallData, stallOperationType.stallOperation_amend);
        }
    }

    //设置物品的信息
    public void setMessage(stallBoothData itStallData)
    {
        // Name and icon come from the item table by the pack item's DataID; the currency icon name
        // is looked up from CurrencyType.
        cq_info_stditems it = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itStallData.StallPackData.DataID);
        nameText.text = it.Name;
        goldIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + it.Looks);
        moneyIcon.sprite = UtilPic.setUGUISprite("Texture/gongyong/"+ CQGameSet.setGoldIconName((cqCurrency)itStallData.CurrencyType));
        #region 图片显示
        SpriteAnimator equipmentAnimatorSprite = equioAnimator.GetComponent<SpriteAnimator>();
        if(equipmentAnimatorSprite != null)
        {
            equipmentAnimatorSprite.Init(it.Quality);
        }

        #endregion

        // The count shows the pack item's Num, the stack that putawayStall took out of the bag
        // view.
        sellingPriceNum.text = itStallData.CurrencyNum.ToString();

        //数量还是要去存贮他的数量
        goodNum.text = itStallData.StallPackData.Num.ToString();

    }

    public void setChooseBool(bool isShow)
    {
        chooseBackIcon.gameObject.SetActive(isShow);
    }
}
