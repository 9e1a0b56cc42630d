/*
 * Runs the shop window, which has four tabs of goods, a description dialog that confirms a
 * purchase and a recharge prompt for short balances. The fourth tab hides closeObj.
 * SetValueShopdesCon opens and fills the dialog, and its buy button passes the dialog's shopid to
 * sendBuyItem. sendBuyItem checks the price against the diamond balance and either sends
 * item.buyItem or shows the recharge prompt. The reply handler shows a tip and refreshes the
 * balance text, and each enable refreshes the balance and returns to the first tab.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class shopcon : MonoBehaviour
{
    public Button closeButton;
    public Toggle[] tipbtnlist;
    public GameObject[] objList;
    public Button buybtn;
    List<GameObject> obj_1List;
    List<GameObject> obj_2List;
    public Text des;
    public GameObject ChongZhiObj;
    public Button[] ChongZhiBtn;
    public GameObject shopdesObj;
    shopdescon itshopdesCon;
    public GameObject[] closeObj;
    public static shopcon Instance;
    /// <summary>
    /// Labels and icons in tab order; tipbtnlistClick matches tab clicks against these labels.
    /// </summary>
    string[] tipbtnlists = new string[] { "经验卷轴", "药品", "杂货","充值" };
    string[] tipbtnimglists = new string[] { "smallTitle_20", "smallTitle_21", "smallTitle_22", "smallTitle_52" };
    /// <summary>
    /// Row from the latest sendBuyItem call, read again by buyItemBreak when the reply arrives.
    /// </summary>
    cq_info_shop_goods itcq_info_shop_good;
	private void Awake() {
        Instance = this;
    }
	public void OnEnable()
    {
        Log.log(obj_1List);
        Log.log(obj_2List);
        refMoney();
        Openobj_1();
    }
    // Start is called before the first frame update
    void Start()
    {
        closeButton.onClick.AddListener(closeButtonOnClick);
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
        tipbtnlist[2].onValueChanged.AddListener(btn_3);
        tipbtnlist[3].onValueChanged.AddListener(btn_4);
        ChongZhiBtn[0].onClick.AddListener(ChongZhiClick);
        ChongZhiBtn[1].onClick.AddListener(CloseChongZhiClick);
        itshopdesCon = shopdesObj.GetComponent<shopdescon>();
        itshopdesCon.button.onClick.AddListener(DesBuyClick);
        itshopdesCon.closeBtn.onClick.AddListener(CloseshopdesObj);
        for (int i = 0; i < tipbtnlists.Length; i++)
        {
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + tipbtnimglists[i]);
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().SetNativeSize();
        }
    }
    /// <summary>
    /// Leaves the recharge prompt and switches to the fourth tab; the first recharge button ends up
    /// here.
    /// </summary>
    public void OpenChongZhi4() {
        CloseChongZhi();
        Openobj_4();
    }
    void ChongZhiClick()
    {
        OpenChongZhi4();
    }
    void CloseChongZhiClick()
    {
        CloseChongZhi();
    }
    void btn_1(bool arg0)
    {
        if (arg0 == true)
        {
            tipbtnlistClick(tipbtnlists[0]);
        }
    }
    void btn_2(bool arg0)
    {
        if (arg0 == true)
        {
            tipbtnlistClick(tipbtnlists[1]);
        }
    }
    void btn_3(bool arg0)
    {
        if (arg0 == true)
        {
            tipbtnlistClick(tipbtnlists[2]);
        }
    }
    void btn_4(bool arg0)
    {
        if (arg0 == true)
        {
            tipbtnlistClick(tipbtnlists[3]);
        }
    }
    /// <summary>
    /// SetValue shows closeObj on the first three tabs and hides it on the fourth.
    /// </summary>
    void SetCloseObj(bool istrue) {
        for (int i = 0; i < closeObj.Length; i++)
        {
            closeObj[i].SetActive(istrue);
        }
    }
    void OpenCloseObj() {
        SetCloseObj(true);
    }
    void CloseCloseObj() {
        SetCloseObj(false);
    }
	void tipbtnlistClick(string strs)
    {
        BriraTroHelper.instance.PlaySound(2);
        if (strs == tipbtnlists[0])
        {
            Openobj_1(); return;
        }
        if (strs == tipbtnlists[1])
        {
            Openobj_2(); return;
        }
        if (strs == tipbtnlists[2])
        {
            Openobj_3(); return;
        }
        if (strs == tipbtnlists[3])
        {
            Openobj_4(); return;
        }
    }
    /// <summary>
    /// The shown tab's toggle is disabled so a click cannot turn it off.
    /// </summary>
    void SetValue(bool istrue, bool istrue2, bool istrue3, bool istrue4)
    {
        tipbtnlist[0].isOn = istrue;
        tipbtnlist[1].isOn = istrue2;
        tipbtnlist[2].isOn = istrue3;
        tipbtnlist[3].isOn = istrue4;
        tipbtnlist[0].enabled = !istrue;
        tipbtnlist[1].enabled = !istrue2;
        tipbtnlist[2].enabled = !istrue3;
        tipbtnlist[3].enabled = !istrue4;
        objList[0].SetActive(istrue);
        objList[1].SetActive(istrue2);
        objList[2].SetActive(istrue3);
        objList[3].SetActive(istrue4);
        if (istrue4) {
            CloseCloseObj();
        } else {
            OpenCloseObj();
        }
    }
    void Openobj_1()
    {
        SetValue(true, false, false, false);
    }
    void Openobj_2()
    {
        SetValue(false, true, false, false);
    }
    void Openobj_3()
    {
        SetValue(false, false, true, false);
    }
    void Openobj_4()
    {
        SetValue(false, false, false, true);
    }
    public void refMoney() {
        des.text = CQGameVariable.CqCurrencyData[cqCurrency.diamond].ToString();
    }
	void closeButtonOnClick()
	{
		if (gameObject != null)
		{
			BriraTroHelper.instance.PlaySound(1);
			this.gameObject.SetActive(false);
		}
	}
    public void OpenChongZhi() {
        ChongZhiObj.gameObject.SetActive(true);
    }
    public void CloseChongZhi() {
        ChongZhiObj.gameObject.SetActive(false);
    }
    public void OpenshopdesObj() {
        shopdesObj.gameObject.SetActive(true);
    }
    public void CloseshopdesObj() {
        shopdesObj.gameObject.SetActive(false);
    }
    public void SetValueShopdesCon(int qualityId ,int id, string namez, string namess, string names_2s, string dess, string imgbg = "", string btn_names = "") {
        OpenshopdesObj();
        itshopdesCon.SetValue(qualityId,id,namez,namess,names_2s,dess,imgbg,btn_names);
    }
    /// <summary>
    /// The dialog is closed before the request goes out; its shopid was set by the last
    /// SetValueShopdesCon.
    /// </summary>
    public void DesBuyClick() {
        CloseshopdesObj();
        sendBuyItem(itshopdesCon.shopid);
    }
    public void sendBuyItem(int buyId) {
        itcq_info_shop_good = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, buyId);
        // Price is split on '#' and its second field is the price, so "1#500" gives 500; the check
        // is always against the diamond balance.
        int pricess = int.Parse(UtilTools.splitStrs(itcq_info_shop_good.Price, '#', System.StringSplitOptions.RemoveEmptyEntries)[1]);
        if (CQGameVariable.CqCurrencyData[cqCurrency.diamond] >= pricess) {
            JsonCommand jsonCommand = new JsonCommand("item.buyItem");
            jsonCommand.appendParam("infoId", buyId);
            GameAuxiliary.sendDataWait(jsonCommand, this.buyItemBreak);
        } else {
            OpenChongZhi();
        }   
    }
    public bool buyItemBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            string itname = itcq_info_shop_good.Name;
            cq_info_stditems cq_Info_Stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_shop_good.ItemId);
            // The tip uses the shop row name and the quality of the cq_info_stditems row named by
            // the shop row's ItemId.
            GameAuxiliary.LogDuihuanTips(itcq_info_shop_good.Name, cq_Info_Stditems.Quality);
            refMoney();
        }
        return data.isSuccess();
    }
}
