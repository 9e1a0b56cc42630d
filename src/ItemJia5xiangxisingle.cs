/*
 * One enhancement option in the detail view. Init loads the strengthen table row by id and
 * remembers the item id and type. Its button sends item.itemAddLevel with that item id and the
 * row's id.
 */
using LitJson;
using UnityEngine;
using QUAVIRA;

public class ItemJia5xiangxisingle : MonoBehaviour
{
    public UnityEngine.UI.Button addLevel;
    public UnityEngine.UI.Text xianshi;
    private cq_info_strengthen myit;
    private int itemid;
    private int _addleveltype;
    // Start is called before the first frame update
    void Start()
    {
        addLevel.onClick.AddListener(AddLevelBUT);
        BriraTroHelper.instance.CreateLink(xianshi);
    }
    void AddLevelBUT()
    {
        itemAddLevel(myit.Id);
    }
    public void Init(int id,int itemId,int addlevelType)
    {
        myit = GameData.getInstance.getTableByID<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen,id);
        xianshi.text = myit.ChildType;
        itemid = itemId;
        _addleveltype = addlevelType;
    }
    public void itemAddLevel( int typeId)
    {
        JsonCommand cmd = new JsonCommand("item.itemAddLevel");
        // itemid is whatever the slot row passed, which is 0 when nothing is equipped in that
        // place.
        cmd.appendParam("itemId", itemid);
        cmd.appendParam("typeId", typeId);
        GameAuxiliary.sendDataWait(cmd, itemAddLevel_BlackCall);
    }
    private bool itemAddLevel_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData recvData = (JsonReceiveData)data;
            JsonData listData = recvData.Data;
        }
        return data.isSuccess();
    }
}
