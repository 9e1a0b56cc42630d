/*
 * Builds one scrolling list of recovery offers for a single recover type and sends the recover
 * request for the row the player picks. Start reads every cq_info_recover row, sorts the rows and
 * creates a longSquare_5 entry for each row whose RecoverType equals types, naming the entry after
 * the row Id. It also pushes two hint lines into recovercon and wires the shared confirm dialog
 * from mainInterface. A click turns the entry name back into a row and checks the pack for any of
 * its items. It then either opens the confirm dialog or, when CQGameVariable.isRecover is set,
 * sends item.recover at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class recoverItemcon : MonoBehaviour
{
    GameObject Content;
    /// <summary>
    /// Selects which RecoverType rows this list shows; the hint text built in InitData handles the
    /// values 1 and 2.
    /// </summary>
    public int types = 1;
    List<GameObject> ViewportList;
    string str_1 = "";
    string str_2 = "";
    Square_6Con itSquare_6Con;
    cq_info_recover itcq_info_recover;
    /// <summary>
    /// Id of the row last clicked in ItemeEvent; the confirm dialog's left button recovers this id.
    /// </summary>
    int index = 0;
    private void Awake() {
        Content = transform.GetChild(0).GetChild(0).gameObject;
    }
	private void OnEnable() {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5, 0);
        // str_1 stays empty until InitData runs in Start, and OnEnable runs before Start on the
        // first enable. So this only re-sends the hints when the list is shown again, restoring
        // the text that it shares with the other list.
        if (str_1 != "") {
            recovercon.Instance.SetTextListValue(str_1, str_2);
        }
    }
	// Start is called before the first frame update
	void Start()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }
    void  InitData()
    {
        Dictionary<int, IReadSql> dics = GameData.getInstance.getTableAllData<cq_info_recover>(TABLE_NAME.cq_info_recover);
        List<cq_info_recover> lists = new List<cq_info_recover>();
        foreach (IReadSql col in dics.Values)
        {
            lists.Add((cq_info_recover)col);
        }
        GameVariable.CommonSort<cq_info_recover>(lists, cq_info_recover.Compare);
        for (int i = 0; i < lists.Count; i++) {
            cq_info_recover it = lists[i];
            if (it.RecoverType == types) {
                GameObject itlongSquare_5 = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_5", Content);
                // ItemeEvent parses this object name back into the row Id.
                itlongSquare_5.name = it.Id.ToString();
                longSquare_5Con itlongSquare_5Con = itlongSquare_5.GetComponent<longSquare_5Con>();
                // Price holds entries split by '|', each read as an id and an amount split by '#';
                // the id is looked up in cq_info_goods_coin for its picture and name.
                string[] itPrice = UtilTools.splitStrs(it.Price, '|', System.StringSplitOptions.RemoveEmptyEntries);
                List<string> itqualitys = new List<string>();
                List<string> itprops = new List<string>();
                for (int ik = 0; ik < itPrice.Length; ik++) {
                    int pageIds = int.Parse(UtilTools.splitStrs(itPrice[ik], '#', System.StringSplitOptions.RemoveEmptyEntries)[0]);
                    int pageIds_2 = int.Parse(UtilTools.splitStrs(itPrice[ik], '#', System.StringSplitOptions.RemoveEmptyEntries)[1]);
                    cq_info_goods_coin cq_Info_Goods_Coin = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, pageIds);
                    string itPic = cq_Info_Goods_Coin.Pic;
                    string itprops_2 = pageIds_2.ToString();
                    // Amounts of 10000 or more drop their last four digits and take a "w": 25000
                    // shows as 2w and 123456 as 12w.
                    if (pageIds_2 >= 10000) {
                        itprops_2 = itprops_2.Substring(0, itprops_2.Length - 4) + "w";
                    }
                    string itname = cq_Info_Goods_Coin.Name + "x" + itprops_2;
                    itqualitys.Add(itPic);
                    itprops.Add(itname);
                }
                itlongSquare_5Con.SetValue(it.TypeName, itprops, itqualitys, "bigButton_33");
                itlongSquare_5Con.button.onClick.AddListener(() =>
                {
                    ItemeEvent(itlongSquare_5.gameObject);
                });
                ViewportList.Add(itlongSquare_5);
            }
        }
        // Balances are read once here, so the numbers in str_2 are the ones from when the list was
        // built.
        int diamons = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        int godpoint = CQGameVariable.CqCurrencyData[cqCurrency.godPoint];
        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "请把重要物品存放到仓库，一旦回收") + GameColor.getQualityColorsUGUIStringLable(colorType.Red2, "永不恢复") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "!!!");
        // str_1 is the same for both types; for a types value other than 1 or 2, str_2 keeps its
        // earlier content.
        if (types == 1) {
            str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "为确保元宝保值,系统将会自动调整回收价格") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前元宝:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, diamons.ToString());
        }
        if (types == 2) {
            str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "为确保神域值保值,系统将会自动调整回收价格") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前神域值:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, godpoint.ToString());
        }
        recovercon.Instance.SetTextListValue(str_1, str_2);
        itSquare_6Con = mainInterface.Instance.confirmObj.GetComponent<Square_6Con>();
        itSquare_6Con.SetValue("确认回收贵重物品?", "bigButton_35", "下线前不再提示", "bigButton_30");
        itSquare_6Con.button_left.onClick.AddListener(button_leftOnClick);
        itSquare_6Con.toggles.onValueChanged.AddListener(btn_1);
    }
    void btn_1(bool arg0) {
        // Both lists add their listeners to the one shared dialog; only the list on show answers it.
        if (!gameObject.activeInHierarchy) {
            return;
        }
        // Flips the flag on each change of the dialog toggle without reading arg0; a nonzero value
        // makes ItemeEvent skip the dialog.
        if (CQGameVariable.isRecover == 0) {
            CQGameVariable.isRecover = 1;
        } else {
            CQGameVariable.isRecover = 0;
        }
    }
    public void button_leftOnClick() {
        if (!gameObject.activeInHierarchy) {
            return;
        }
        // Uses the index stored by the last ItemeEvent on this list.
        recover(index);
        mainInterface.Instance.CloseConfirmObjCon();
    }
    /// <summary>
    /// Reads ItemId from the row that ItemeEvent stored in itcq_info_recover, so that field must be
    /// set first. The ids are split on '|'; the first id found by getPropEx returns true, and an
    /// empty list returns false.
    /// </summary>
    bool isHava(string ItemIds) {
        string[] itempros = UtilTools.splitStrs(itcq_info_recover.ItemId, '|', System.StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in itempros)
        {
            CQPackData itcqProp = UtilJsonData.getPropEx(int.Parse(item));
            if (itcqProp != null) {
                return true;
            }
        }
        return false;
    }
    public void ItemeEvent(GameObject go) {
        index = int.Parse(go.name);
        BriraTroHelper.instance.PlaySound(1);
        // A missing row ends the click with no tip and no request.
        itcq_info_recover = GameData.getInstance.getTableByID<cq_info_recover>(TABLE_NAME.cq_info_recover, index);
        if (itcq_info_recover != null) {
            if (isHava(itcq_info_recover.ItemId)) {
                // With isRecover at 0 the player must confirm in the dialog, whose left button
                // later calls recover with this index.
                if (CQGameVariable.isRecover == 0) {
                    mainInterface.Instance.OpenConfirmObjCon();
                    itSquare_6Con.Reftoggles();
                    return;
                }
                recover(index);
                return;
            } else {
                UGUIUtilTips.showTips("您背包没有" + itcq_info_recover.TypeName + "可以回收");
                return;
            }
        }
    }
    void closeButtonOnClick(){
        if (gameObject != null)
        {

            this.gameObject.SetActive(false);
        }
    }

    //回收
    public void recover(int recoverId) {
        // The request carries only the row id; recoverItem_BlackCall runs when the reply arrives.
        JsonCommand jsonCommand = new JsonCommand("item.recover");
        jsonCommand.appendParam("recoverId", recoverId);
        GameAuxiliary.sendDataWait(jsonCommand, this.recoverItem_BlackCall);
    }
    
    //回收的回调
    public bool recoverItem_BlackCall(ReceiveData data)
    {
        // Hands the reply's success flag back to sendDataWait; the list is not rebuilt here.
        if (data.isSuccess()){
            JsonReceiveData jsonData = (JsonReceiveData)data;
           
            LitJson.JsonData count  = UtilJson.getData(jsonData.Data, "data");
        }
        return data.isSuccess();
    }

}
