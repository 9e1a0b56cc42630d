/*
 * Chat backpack slot. Clicking it closes the backpack through chatCon and passes the item's table
 * name, found by DataID, with the item's Id, to liaotian.addhzuangbei.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class propGridItemChatCon : MonoBehaviour
{
    public Image back;
    public Text propNum;
    private CQPackData myItem;
    public GameObject dataView;

    void Start()
    {

    }

    void Update()
    {

    }

    public void init(CQPackData item)
    {
        this.myItem = null;
        myItem = item;
    }

    public void onThisButton()
    {
        Log.log("点击自己");
        chatCon con1 = FindObjectOfType<chatCon>();
        if (con1 != null)
        {
            con1.setBackPack(false);

        }
        liaotian con = FindObjectOfType<liaotian>();
        // Without an item from init only the backpack closes.
        if (con != null && this.myItem != null)
        {
            cq_info_stditems newItem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems,myItem.DataID);
            con.addhzuangbei(newItem.Name, myItem.Id);
        }
    }

    public void setDataView(bool isShow)
    {
        dataView.SetActive(isShow);
    }
}
