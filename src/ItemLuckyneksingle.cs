/*
 * One row of the luck list. Init records the table row, finds the item equipped in that row's
 * place, and builds the label from the cost, coin type and success rate. The button sends
 * item.luckEquip with that item id and the row id.
 */
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using QUAVIRA;

public class ItemLuckyneksingle : MonoBehaviour
{
    [HideInInspector]
    public int currentId;
    public UnityEngine.UI.Text nameText;
    public UnityEngine.UI.Button buweiBut;
    public UnityEngine.UI.Text buweiText;
    /// <summary>
    /// 装备ID
    /// </summary>
    private int idItem;
    [HideInInspector]
    public Wuqishengji _Wuqishengji;
    private cq_info_luckynek myit;
    // Start is called before the first frame update
    void Start()
    {
        buweiBut.onClick.AddListener(addLevelOpen);
        BriraTroHelper.instance.CreateLink(buweiText);
    }
    public void Init(cq_info_luckynek it)
    {
        myit = it;
            if (UtilJsonData.getCqEquips(it.EquipPlace) != null)
            {
                idItem = UtilJsonData.getCqEquips(it.EquipPlace).Id;

            }
            else
            {
            // When nothing is equipped, idItem stays 0 and is still sent.
            idItem = 0;
            }
        // Cost holds a coin type then an amount. For example, Cost {2, 100} with StrRate 30 shows
        // the amount 100, the CoinType name for 2 and 30%.
        nameText.text = "项链" + it.Name + "需要" + it.Cost[1] + ((CoinType)it.Cost[0]).ToString()+"成功率"+it.StrRate+"%";
        buweiText.text = "确定提升";
    }
    public void addLevelOpen()
    {
        luckEquip(myit.Id);
    }
    public void luckEquip( int typeId)
    {
        JsonCommand cmd = new JsonCommand("item.luckEquip");
        cmd.appendParam("itemId", idItem);
        cmd.appendParam("typeId", typeId);
        GameAuxiliary.sendDataWait(cmd, luckEquip_BlackCall);
    }
    private bool luckEquip_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData recvData = (JsonReceiveData)data;
            JsonData listData = recvData.Data;
        }
        return data.isSuccess();
    }
}
