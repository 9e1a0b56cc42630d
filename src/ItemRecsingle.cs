/*
 * Shows one recovery option, with its type name and a price text built from the Price field, and
 * sends "item.recover" with that option's id when its button is clicked. init must run before a
 * click, because the click reads the stored row.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class ItemRecsingle : MonoBehaviour
{
    public Text nameText;
    public Text xianshiText;
    public Button huishouBut;
    private int[] huishouInt;

    private cq_info_recover cq_info_reIt;
    private StringBuilder stringHuiShou = new StringBuilder();
    public void Start()
    {
       huishouBut.onClick.AddListener(huishouBUT);
      // The link is built on a Text component taken from the button's own object.
      BriraTroHelper.instance.CreateLink(huishouBut.GetComponent<Text>());

        }

    public void huishouBUT()
    {
        Log.error("回收"+cq_info_reIt.Id);
        recover();
    }
    public void recover()
    {
        var jsonCommand = new JsonCommand("item.recover");
        jsonCommand.appendParam("recoverId", cq_info_reIt.Id);
        GameAuxiliary.sendDataWait(jsonCommand, recoverItem_BlackCall);
    }

    public bool recoverItem_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            var _data = (data as JsonReceiveData).Data;
        }
        return data.isSuccess();
    }
    public void init(cq_info_recover _cq_info_rec)
    {
        nameText.text = _cq_info_rec.TypeName;
        cq_info_reIt = _cq_info_rec;
        // Price holds '|'-separated pairs, each written as coinType#amount.
        string[] strhuishou = _cq_info_rec.Price.splitStrs('|', StringSplitOptions.RemoveEmptyEntries);
       
        // Clearing first stops text from an earlier init carrying over when the row is reused.
        stringHuiShou.Clear();
        for (int i = 0; i < strhuishou.Length; i++)
        {
            int[] inthuishou = strhuishou[i].splitInts('#', StringSplitOptions.RemoveEmptyEntries);
            // Amount comes before coin name. Example: "1#100|2#50" gives "100", then the name of
            // CoinType 1, then "50", then the name of CoinType 2, with no separators.
            stringHuiShou.Append(inthuishou[1].ToString());
            stringHuiShou.Append(((CoinType)inthuishou[0]).ToString());
        }
        xianshiText.text = stringHuiShou.ToString();
    }
}
