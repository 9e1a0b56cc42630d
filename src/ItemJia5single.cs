/*
 * One equipment-slot row in the enhancement list. Init remembers the strengthen table row and the
 * owning panel, and shows the name of the item equipped in that slot, if any. Pressing the row
 * swaps the panel to its detail view. It passes along the row's strengthen ids, the equipped item
 * id and the panel's type.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using QUAVIRA;

public class ItemJia5single : MonoBehaviour
{
    [HideInInspector]
    public int currentId=0;
    public UnityEngine.UI.Text nameText;
    public UnityEngine.UI.Button buweiBut;
    public UnityEngine.UI.Text buweiText;
    /// <summary>
    /// 装备ID
    /// </summary>
    private int idItem=0;
    [HideInInspector]
    public ItemJia5 _itemJia5;
    private cq_info_strengthen_base myit;
    // Start is called before the first frame update
    void Start()
    {
        buweiBut.onClick.AddListener(addLevelOpen);
        BriraTroHelper.instance.CreateLink(buweiText);
    }
    public void Init(cq_info_strengthen_base it,ItemJia5 _jia5)
    {
        _itemJia5 = _jia5;
        myit = it;
        if(UtilJsonData.getCqEquips(it.EquipPlace) != null)
        {
            idItem=UtilJsonData.getCqEquips(it.EquipPlace).Id;
            nameText.text = UtilJsonData.getCqEquips(it.EquipPlace).ItemName;
        }
        else
        {
            // With no item in the slot, the id falls back to 0 and the name is blank.
            idItem = 0;
            nameText.text = "";
        }
        buweiText.text = it.Name;
    }
    public void addLevelOpen()
    {
        _itemJia5.xiangxiObj.SetActive(true);
        _itemJia5.singleObj.SetActive(false);
        _itemJia5.xiangxiObj.GetComponent<Itemjia5xiangxi>().Init(myit.StrengthenId, idItem, _itemJia5.AddlevelType,_itemJia5);
    }
}
