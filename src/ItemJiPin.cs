/*
 * Manages a reset slot. An equipment item is put in through setItemData, shown in the slot, and
 * sent to the server as item.bestReset when the reset button is pressed. Only items whose StdMode
 * counts as equipment are accepted; others raise a tip. Accepting an item also withholds it from
 * the backpack view found in the scene, so it is not listed there at the same time. idItem and the
 * slot's active state together decide whether a reset can be sent.
 */
using LitJson;
using System;
using UnityEngine;
using QUAVIRA;

public class ItemJiPin : MonoBehaviour
{
    /// <summary>
    /// 重置按钮
    /// </summary>
    public UnityEngine.UI.Button chongzhiBut;
    /// <summary>
    /// 装备ID
    /// </summary>
   private string idItem=null;
    /// <summary>
    /// 装备
    /// </summary>
    public GameObject masterworkiIem;
    public UnityEngine.UI.Image itemIcon;
    public UnityEngine.UI.Text tileText;
    public UnityEngine.UI.Text tile1Text;
    /// <summary>
    /// 游戏提示
    /// </summary>
    public UnityEngine.UI.Text tishiText;
    public UnityEngine.UI.Text chongzhiText;
    void Start()
    {
        chongzhiBut.onClick.AddListener(ChongZhiBUT);
        setItemBool(false);
        tileText.text = BriraTroHelper.instance.getLanegerById(100601);
        tile1Text.text = BriraTroHelper.instance.getLanegerById(100602);
        tishiText.text = BriraTroHelper.instance.getLanegerById(100603);
        chongzhiText.text = BriraTroHelper.instance.getLanegerById(100604);
    }

    public void OnEnable()
    {
       
        // Hiding the slot on every enable makes bestReset refuse to send until a new item is
        // placed, even though idItem still holds the old id.
        setItemBool(false);
    }

    public void Init()
    {
    }


    /// <summary>
    /// 放进物品
    /// </summary>
    /// <param name="myItemData"></param>
    public void setItemData(CQPackData myItemData)
    {
        cq_info_stditems cq_it = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItemData.DataID);
        if (CQGameSet.isEquip(cq_it.StdMode))
        {
            // The instance id, not the table DataID, is what bestReset sends.
            idItem =myItemData.Id.ToString();
            setItemBool(true);
            masterworkDrag awakenDrag = itemIcon.GetComponent<masterworkDrag>();
            if (awakenDrag != null)
            {
                awakenDrag.init(myItemData);
            }
            // The first child of the icon shows the picture, and its sprite path is built from the
            // table's Looks value.
            itemIcon.gameObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite =UtilPic.setUGUISprite("Texture/prop/" + cq_it.Looks);
            // When no backpack is found, the item is still placed and only the backpack update is
            // skipped.
            independCommonBackPack _independCommonBackPack = UnityEngine.Object.FindObjectOfType<independCommonBackPack>();
            if (_independCommonBackPack != null)
            {
                //临时移除背包数据
                _independCommonBackPack.temporaryRemPackGoods(myItemData, myItemData.Num);
                //刷新
                _independCommonBackPack.pagingPack();
            }
        }
        else
        {
            UGUIUtilTips.showTips("您放入的物品不能重置属性",true);
        }
    }
/// <summary>
/// 控制图片显示与隐藏
/// </summary>
/// <param name="isShow"></param>
public void setItemBool(bool isShow)
    {
        masterworkiIem.gameObject.SetActive(isShow);
    }

    public void CloseBUT()
    {
        gameObject.SetActive(false);
        transform.parent.gameObject.SetActive(false);
    }

    public string IdItem { get => idItem; set => idItem = value; }

    /// <summary>
    /// 重置属性
    /// </summary>
    public void ChongZhiBUT()
    {
        bestReset();
    }
    /// <summary>
    /// Sends idItem only when an item is placed and shown in the slot.
    /// </summary>
    public void bestReset()
    {
        if (string.IsNullOrEmpty(idItem) || !masterworkiIem.activeSelf) return;
        JsonCommand cmd = new JsonCommand("item.bestReset");
        cmd.appendParam("itemId", idItem);
        GameAuxiliary.sendDataWait(cmd, bestReset_BlackCall);
    }

    public bool bestReset_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData recvData = (JsonReceiveData)data;
            JsonData listData = recvData.Data;
        }
        return data.isSuccess();
    }
    
}
