/*
 * Shows one forging recipe row and, when its button is pressed, sends an item.forgeEquip request
 * with the recipe id. init must run before the button is used, since forgeEquip reads myit. The
 * reply handler only reports success and does not change the row.
 */
using LitJson;
using System.Text;
using UnityEngine;
using QUAVIRA;
public class ItemFrogesingle : MonoBehaviour
{
    public UnityEngine.UI.Text nameText;
    public UnityEngine.UI.Text xianshiText;
    public UnityEngine.UI.Button duanzaoBut;
    private cq_info_forge myit;
    private StringBuilder str = new StringBuilder();
    // Start is called before the first frame update
    void Start()
    {

        duanzaoBut.onClick.AddListener(DuanZao);
        BriraTroHelper.instance.CreateLink(xianshiText);
    }
    void DuanZao()
    {
        forgeEquip();
    }
    public void forgeEquip()
    {
        JsonCommand cmd = new JsonCommand("item.forgeEquip");
        cmd.appendParam("forgeId", myit.Id);
        Log.error("锻造" + myit.Id);
        GameAuxiliary.sendDataWait(cmd, forgeEquip_BlackCall);
    }
    private bool forgeEquip_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData recvData = (JsonReceiveData)data;
            JsonData listData = recvData.Data;
        }
        return data.isSuccess();
    }
    public void init(cq_info_forge it)
    {
        myit = it;
        xianshiText.text = it.Name;
        // A fresh builder on each init keeps a reused row from appending to the previous recipe's
        // text.
        str = new StringBuilder();
        str.Append("需要:");
        if (it.Item != null)
        {
            // Item holds an item id then a count, and Coin holds a coin type then an amount. For
            // example, Coin {1, 500} shows the CoinType name for 1 followed by *500.
            str.Append("  " + GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, it.Item[0]).Name);
            str.Append("*" + it.Item[1]);
        }
        if (it.Coin != null)
        {
            str.Append("   " + ((CoinType)it.Coin[0]).ToString());
            str.Append("*" + it.Coin[1]);
        }
        nameText.text = str.ToString();
    }
}
