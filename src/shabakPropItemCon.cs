/*
 * Displays one reward entry. init picks the icon and count text from the cq_info_stditems table
 * for type 1 or from cq_info_goods_coin for type 2, and remembers the type and the equipment row.
 * The info button opens the detail panel only for type 1, passing the remembered row.
 */
using UnityEngine;
using UnityEngine.UI;

public class shabakPropItemCon : MonoBehaviour
{
    private propDetailsEnumType myOpenType;//打开窗口的类型
    public GameObject equipmentAnimatorGame;//装备动画画组选
    public Image propIocn;//图标
    public Text propNum;//道具数量   
    public Button dataButton;//资料

    private int proptype;//种类

    //装备数据
    private WW.cq_info_stditems myCq_info_stditems;
    void Awake()
    {
        if (dataButton != null)
        {
            dataButton.onClick.AddListener(dataButtonInit);
        }
    }
    /// <summary>
    /// 道具种类1 装备 2 普通物品
    /// </summary>
    /// <param name="type"> 种类</param>
    /// <param name="id">ID和物品类型</param>
    /// <param name="num">数据</param>
    public void init(int type, int id, int num)
    {
        //清空显示
        this.myCq_info_stditems = null;
        this.proptype = type;
        // For any other type value, only proptype and the cleared equipment row change, so the
        // previous icon and count stay on screen.
        if (type == 1)
        {
            WW.cq_info_stditems itTable = WW.GameData.getInstance.getTableByID<WW.cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, id);
            this.myCq_info_stditems = itTable;
            propIocn.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + itTable.Looks);
            equipmentAnimatorGame.SetActive(true);
            SpriteAnimator eaDta = equipmentAnimatorGame.GetComponent<SpriteAnimator>();
            if (eaDta != null)
            {
                eaDta.Init(itTable.Quality);
            }
            
            // Counts of 0 or 1 show no number: num 3 shows "3", while num 1 shows blank.
            if (num > 1)
            {
                propNum.text = num.ToString();
            }
            else
            {
                propNum.text = "";
            }
        }
        else if (type == 2)
        {
            WW.cq_info_goods_coin itcoin = WW.GameData.getInstance.getTableByID<WW.cq_info_goods_coin>(WW.TABLE_NAME.cq_info_goods_coin, id);
            // The equipment animation is hidden for plain goods, so a reused object doesn't keep
            // an earlier equipment effect.
            equipmentAnimatorGame.SetActive(false);
            propIocn.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + itcoin.Pic);
            if (num > 1)
            {
                propNum.text = num.ToString();
            }
            else
            {
                propNum.text = "";
            }
        }
    }
  
    public void dataButtonInit()
    {
        if (proptype == 1)
        {
            // The details parent is activated before FindObjectOfType, because that call only
            // finds active objects.
            mainInterface.Instance.setPackDetailsParentBool(true);
            packDetails isCon = GameObject.FindObjectOfType<packDetails>();
            if (isCon != null)
            {
                // myCq_info_stditems is the row saved by the last type 1 init; for other types it
                // was cleared to null.
                isCon.init(null, myCq_info_stditems, propDetailsEnumType.otherView);
            }
        }
    }
}
