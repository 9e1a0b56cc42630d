/*
 * Fills the equipment panel's grid with eight empty item cells. init first destroys any cells from
 * an earlier call and clears the container, so repeated calls keep the count at eight. The suit
 * and fashion button callbacks only write to the log.
 */
using System.Collections;
using UnityEngine;
using WW;

public class init_7_Equipment_panel : MonoBehaviour
{
    public UILabel Pows_Label;           //当前套装总战力

    public GameObject icon_goods_cell;   //物品显示框 

    public UIGrid equipment_list;       //装备显示框 grid

    /// <summary>
    /// Holds the GameObjects created by add_Equipment_icon_goods. Those objects are destroyed on
    /// the next init.
    /// </summary>
    public ArrayList icon_goods_cell_Box;       //物品显示框的容器
                                                // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        init_icon_goods_cell_Box();
        add_Equipment_icon_goods();
    }

    //套装 按钮的回调方法
    public void switch_button_BlackCall()
    {
        WW.Log.warn("套装按钮");
    }

    //时装 按钮的回调方法
    public void fashion_button_BlackCall()
    {
        WW.Log.warn("时装按钮");
    }

    //根据系数 判断 道具的类型 放入对应的容器   物品显示框 增加物品
    public void add_Equipment_icon_goods()
    {
        // The container must already exist, since init_icon_goods_cell_Box creates it. init calls
        // that method first.
        for (int i = 0; i < 8; i++)
        {
            GameObject A_child = null;
            A_child = NGUITools.AddChild(equipment_list.gameObject, icon_goods_cell);
            A_child.name = (1000 + i).ToString();
            icon_goods_console A_script = A_child.GetComponent<icon_goods_console>();
            icon_goods_cell_Box.Add(A_child);
        }

        equipment_list.repositionNow = true;
    }

    public void init_icon_goods_cell_Box()
    {
        if (icon_goods_cell_Box == null)
        {
            icon_goods_cell_Box = new ArrayList();
        }
        else
        {
            foreach (GameObject cellNode in icon_goods_cell_Box)
            {
                Destroy(cellNode);
            }
            icon_goods_cell_Box.Clear();
        }
    }

}
