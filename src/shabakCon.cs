/*
 * Runs the castle-siege window, which has an info tab, a list tab and an attack-application panel.
 * Each enable hides the panel and requests acti.getShabaData, and a successful reply opens the
 * info tab, which calls shabakInfoCon.init. Confirming an application checks the city cost from
 * cq_info_city against the player's gold and sends acti.shabaApply when it is enough; a successful
 * reply refreshes the info tab again.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

//沙巴克战
public class shabakCon : MonoBehaviour{
    public Toggle infoToggle, listToggle;
    public GameObject infoGame, listGame;
    public Button closeButton;
    //申请攻城
    public GameObject allayAttackView;
    public Text allayAttackCostText;
    public Button allayAttackQurding, allayAttackQuXiao;
    public Button closeAllayAttackButton;
    /// <summary>
    /// Each listener is added only when its field is set, and the panel's cancel and close buttons
    /// share one handler.
    /// </summary>
    void Awake()
    {
        if (infoToggle != null) {
            infoToggle.onValueChanged.AddListener(infoToggleInit);
        }
        if (listToggle != null)
        {
            listToggle.onValueChanged.AddListener(listToggleInit);
        }
        if (allayAttackQurding != null)
        {
            allayAttackQurding.onClick.AddListener(allayAttackQurdingInit);
        }
        if (allayAttackQuXiao != null)
        {
            allayAttackQuXiao.onClick.AddListener(allayAttackQuXiaoInit);
        }
        if (closeAllayAttackButton != null)
        {
            closeAllayAttackButton.onClick.AddListener(allayAttackQuXiaoInit);
        }
        if (closeButton != null)
        {
            closeButton.onClick.AddListener(closeButtonInit);
        }
    }

    void OnEnable() {
        allayAttackQuXiaoInit();
        sendGetShabaData();
    }

    //详情开关
    public void infoToggleInit(bool value)
    {
        // Only the switched-on event acts: the info view is shown and refreshed through its
        // shabakInfoCon, if one is attached.
        if (value)
        {
            BriraTroHelper.instance.PlaySound(2);
            setInfoListBool(true, false);

            shabakInfoCon tempCon = infoGame.GetComponent<shabakInfoCon>();
            if (tempCon != null)
            {
                tempCon.init();
            }
        }
    }
    //列表开关
    public void listToggleInit(bool value)
    {
        if (value)
        {
            BriraTroHelper.instance.PlaySound(2);
            setInfoListBool(false, true);
        }
    }

    //列表和详情模块显示
    public void setInfoListBool(bool isShow, bool isShow_2)
    {
        infoGame.SetActive(isShow);
        listGame.SetActive(isShow_2);
    }

    //关闭界面
    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    //申请攻城模块显示
    public void setAllayAttackViewBool(bool isShow)
    {
        allayAttackView.SetActive(isShow);
        if (isShow)
        {
            // Looks up the row for CQGameVariable.myCityInfoData.Id, splits its Cost text into
            // ints and uses index 1 as the amount; the text turns red when gold is below that
            // amount.
            int[] tempInt = UtilTools.splitInts(GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id).Cost);
            if (UtilJsonData.getCqCurrency(cqCurrency.gold) < tempInt[1])
            {
                allayAttackCostText.text = "申请攻城需要花费" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Red, tempInt[1].ToString()) + "元宝";
            }
            else {
                allayAttackCostText.text = "申请攻城需要花费" + GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, tempInt[1].ToString()) + "元宝";
            }
        }
    }

    //申请攻城确认
    public void allayAttackQurdingInit()
    {
        BriraTroHelper.instance.PlaySound(1);

        // The cost is read again at confirm time instead of being reused from the panel text.
        int[] tempInt = UtilTools.splitInts(GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id).Cost);
        if (UtilJsonData.getCqCurrency(cqCurrency.gold) < tempInt[1])
        {
            UGUIUtilTips.showTips("当前元宝不足!", true);
        }
        else {
            sendShabaApply();
        }
        // The panel closes whether the request was sent or the tip was shown.
        allayAttackQuXiaoInit();
    }

    //隐藏申请攻城
    public void allayAttackQuXiaoInit()
    {
        setAllayAttackViewBool(false);
    }

    //拉取沙巴克信息
    public void sendGetShabaData()
    {
        JsonCommand jc = new JsonCommand("acti.getShabaData");
        GameAuxiliary.sendDataWait(jc, getShabaData_call);
    }
    public bool getShabaData_call(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // Called directly instead of by setting infoToggle.isOn, so the toggle's own state
            // does not change.
            infoToggleInit(true);
        }
        return data.isSuccess();
    }

    //沙巴克申请
    public void sendShabaApply()
    {
        JsonCommand jc = new JsonCommand("acti.shabaApply");
        GameAuxiliary.sendDataWait(jc, shabaApply_call);
    }
    public bool shabaApply_call(ReceiveData data)
    {
        if (data.isSuccess())
        {
            UGUIUtilTips.showTips("申请成功",true);
            // After a successful application, the info tab is shown and refreshed in the same way.
            infoToggleInit(true);
        }
        return data.isSuccess();
    }
}
