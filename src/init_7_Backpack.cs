/*
 * Shows the player's bag as a paged grid of item cells, with a vertical strip of four tabs that
 * switch between bag categories. init loads the Goods list, builds the tab strip, three money
 * cells and a fixed pool of item cells, then works out the page count, fills page 1 and
 * initializes the equipment panel. Each tab press swaps item_Data_List, returns to page 1 and runs
 * initPage before changePage, because the page label written in changePage reads MaxPage.
 * changePage indexes the cell pool up to A_single_page, so init_icon_goods_cell_box must have
 * filled the pool before any page is drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WW;

public class init_7_Backpack : MonoBehaviour
{

    public GameObject Paging_button_suite_Socket;

    public GameObject Paging_button_suite;

    public GameObject Money_Show_Suite_Socket;

    public GameObject Money_Show_Suite_List;

    public GameObject Money_Show_Suite_cell;

    /// <summary>
    /// GameObject money cells, kept across init calls and reactivated rather than recreated.
    /// </summary>
    public ArrayList Money_Show_Suite_box;

    public UILabel paging_Label;        //翻页 页数显示
    public UILabel Backpack_Max;        //背包物品数量上限              

    public UIGrid Icon_goods_List;         //物品显示框 的grid    

    public GameObject Icon_goods_cell;  //物品显示框 

    /// <summary>
    /// Pool of exactly A_single_page cells, reused on later init calls; changePage shows or hides
    /// each one.
    /// </summary>
    public List<GameObject> icon_goods_cell_box;     //物品显示框的父物体

    /// <summary>
    /// Items of the current tab's category, replaced on every tab switch.
    /// </summary>
    public List<Item> item_Data_List;

    public GameObject left_item_information_windows_socket;     //左边道具信息窗口的父物体
    public GameObject Right_item_information_windows_socket;    //右边道具信息窗口的父物体


    public init_7_Backpack_Data Backpack_Data;

    public init_7_Equipment_panel Equipment_panel;

    /// <summary>
    /// 1-based page index.
    /// </summary>
    public int CurrPage;        //当前页数

    public int MaxPage;         //最大页数

    private GameObject exitButton;

    private GameObject paging_Suite_Objd;

    //每页显示的物品数量;
    private int Backpack_Max_Int = 64;
    /// <summary>
    /// Page size. It sets both the size of the cell pool and the bound of the changePage loop, so
    /// the two always stay equal.
    /// </summary>
    private int A_single_page = 25;

    public void init()
    {
        WW.Log.log(Backpack_Max_Int);
        WW.Log.log(A_single_page);
        // Goods is loaded first, which matches Initial_Active = 0 (the first tab) set in
        // init_Paging.
        item_Data_List = ItemAuxiliary.get_belongBag(belongBagType.belongBagType_Goods);
        // The guard keeps a repeated init, for example from temp_button_BlackCall, from adding a
        // second exit button.
        if (exitButton == null)
        {
            this.exitButton = GameAuxiliary.addExitButton(base.gameObject, UIAnchor.Side.TopRight, true
                , new Vector2(-30, 0), 64);
        }
        WW.Log.warn("背包元素数量 == " + GameVariable.Roler.Ex.Items.Count);

        // The cell pool must exist before changePage runs, and initPage must set MaxPage before
        // changePage writes the label.
        init_Paging();
        init_Money_Show_Suite_Socket();
        init_icon_goods_cell_box();
        CurrPage = 1;
        initPage(CurrPage);
        changePage();

        Equipment_panel.init();

    }

    /// <summary>
    /// button_Number is the tab index, in the order of buttonName in init_Paging: 0 goods, 1
    /// material, 2 equipment, 3 task. Any other value changes nothing.
    /// </summary>
    public void paging_ButtonBlack(int button_Number)
    {
        if (button_Number == 0)      //道具栏
        {
            WW.Log.warn("物品");
            item_Data_List.Clear();
            item_Data_List = ItemAuxiliary.get_belongBag(belongBagType.belongBagType_Goods);

            CurrPage = 1;
            initPage(CurrPage);
            changePage();
        }
        else if (button_Number == 1)      //材料栏
        {
            WW.Log.warn("材料");
            item_Data_List.Clear();
            item_Data_List = ItemAuxiliary.get_belongBag(belongBagType.belongBagType_Meterial);

            CurrPage = 1;
            initPage(CurrPage);
            changePage();
        }
        else if (button_Number == 2)      //装备栏
        {
            WW.Log.warn("装备");
            item_Data_List.Clear();
            item_Data_List = ItemAuxiliary.get_belongBag(belongBagType.belongBagType_Equip);

            CurrPage = 1;
            initPage(CurrPage);
            changePage();
        }
        else if (button_Number == 3)     //任务栏
        {
            WW.Log.warn("任务");
            item_Data_List.Clear();
            item_Data_List = ItemAuxiliary.get_belongBag(belongBagType.belongBagType_Taks);

            CurrPage = 1;
            initPage(CurrPage);
            changePage();
        }
    }
    //退出按钮的回调方法
    public void exit_Button_BlakcCall()
    {
        Destroy(this.gameObject);
        SceneManagers.popScene();
    }
    //整理按钮的回调方法
    public void finishing_button_BlackCall()
    {
        WW.Log.warn("整理按钮");
    }

    //翻页功能
    public void changePage()
    {
        WW.Log.warn("翻页按钮逻辑开始++++++++++++++++++++++++++++++");

        // Example with 60 items and 25 per page on page 3: init_i is 50 and max_i is 75, clamped
        // to 60. Cells 0 to 9 show items 50 to 59, and cells 10 to 24 are cleared and hidden. With
        // an empty list every cell is hidden.
        int init_i = (CurrPage - 1) * A_single_page;
        // Clamping a page past the end gives an empty range, so the cells are hidden and the list
        // is never indexed beyond Count.
        if (init_i > item_Data_List.Count)
        {
            init_i = item_Data_List.Count;
        }
        int max_i = init_i + A_single_page;
        if (max_i > item_Data_List.Count)
        {
            max_i = item_Data_List.Count;
        }
        WW.Log.warn("init_i  == " + init_i);
        WW.Log.warn("max_i  == " + max_i);

        for (int i = 0; i < A_single_page; i++)
        {
            // Needs at least A_single_page pooled cells.
            GameObject A_cell = icon_goods_cell_box[i];
            int j = i + init_i;
            if (j < max_i)
            {
                NGUITools.SetActive(A_cell, true);
                icon_goods_console console = A_cell.GetComponent<icon_goods_console>();
                //物品
                Item A_Item = item_Data_List[j];

                console.init(A_Item, Work_Environment_Enum.Backpack);

            }
            else
            {
                // The cell is cleared before it is hidden, so it keeps nothing from an earlier
                // page or tab.
                A_cell.GetComponent<icon_goods_console>().removeALL();
                NGUITools.SetActive(A_cell, false);
            }

            //翻新Icon_goods_List 的排列
            this.Icon_goods_List.repositionNow = true;

            //背包最大数量余额
            set_Backpack_Max();
            // Written on each pass of the cell loop with the same values, for example "页数:3/3".
            paging_Label.text = "页数:" + CurrPage.ToString() + "/" + MaxPage.ToString();
        }
    }

    //初始化 当前页数和总体页数
    public void initPage(int showPag)
    {
        MaxPage = 0;
        CurrPage = showPag;

        // Ceiling division with a minimum of one page: 50 items give 2 pages, 51 give 3, and 0
        // give 1, so an empty bag shows 1/1.
        if (item_Data_List.Count > 0 && item_Data_List.Count % A_single_page == 0)
        {
            MaxPage = item_Data_List.Count / A_single_page;
        }
        else
        {
            MaxPage = item_Data_List.Count / A_single_page + 1;
        }
        WW.Log.warn("当前页数 == " + CurrPage);
        WW.Log.warn("最大页数 == " + MaxPage);
    }

    //初始化
    public void temp_button_BlackCall()
    {
        init();
    }

    //翻页按钮
    public void init_Paging()
    {
        // The earlier strip is destroyed, so a repeated init replaces the strip rather than
        // stacking a second one.
        if (paging_Suite_Objd != null)
        {
            Destroy(paging_Suite_Objd);
        }
        GameObject pagint_button_Suite_Objd = NGUITools.AddChild(Paging_button_suite_Socket, Paging_button_suite);
        paging_Suite_Objd = pagint_button_Suite_Objd;
        init_Paging_button_Suite script = pagint_button_Suite_Objd.GetComponent<init_Paging_button_Suite>();
        script.Basis_Function_Objd = gameObject;
        script.Work_Environment = Work_Environment_Enum.Backpack;
        // Four buttons, one for each entry in buttonName. Their indexes reach paging_ButtonBlack
        // as 0 to 3.
        script.button_Number = 4;
        string[] buttonName = new string[4] { "物品", "材料", "装备", "任务" };
        script.buttonName = buttonName;
        script.Initial_Active = 0;
        script.pic_width = 100;
        script.pic_height = 34;
        script.button_List.arrangement = UIGrid.Arrangement.Vertical;
        script.button_List.cellWidth = 0;
        script.button_List.cellHeight = 100;
        script.button_List.maxPerLine = 0;
        script.button_List.pivot = UIWidget.Pivot.TopLeft;

        // Called only after every field above has been assigned.
        script.init(paging_button_type.vertical, 24, UILabel.Overflow.ResizeHeight, 60, 24);
    }

    //初始化金币 物品栏 数据
    public void init_Money_Show_Suite_Socket()
    {
        // The first call creates the list. Later calls hide every cell, and the loop then
        // reactivates the first three.
        if (Money_Show_Suite_box == null)
        {
            Money_Show_Suite_box = new ArrayList();
        }
        else
        {
            //隐藏所有层级
            foreach (GameObject removeLayerOne_panel in Money_Show_Suite_box)
            {
                NGUITools.SetActive(removeLayerOne_panel, false);
            }
        }

        for (int i = 0; i < 3; i++)
        {
            GameObject A_child = null;
            if (i < Money_Show_Suite_box.Count)
            {
                A_child = Money_Show_Suite_box[i] as GameObject;
            }
            else
            {
                // A cell is created only when the pool holds fewer than three, so the depth offset
                // is applied once per cell.
                A_child = NGUITools.AddChild(Money_Show_Suite_List, Money_Show_Suite_cell);
                Money_Show_Suite_box.Add(A_child);
                init_Money_Show_Suite script = A_child.GetComponent<init_Money_Show_Suite>();
                script.set_depth(3);
            }
            NGUITools.SetActive(A_child, true);
            // Cells are named 1000, 1001 and 1002 by their position.
            A_child.name = (1000 + i).ToString();
        }

        UIGrid gridScript = Money_Show_Suite_List.GetComponent<UIGrid>();
        if (gridScript != null)
        {
            gridScript.repositionNow = true;
        }
    }

    //初始化物品栏的显示框
    public void init_icon_goods_cell_box()
    {
        if (icon_goods_cell_box == null)
        {
            icon_goods_cell_box = new List<GameObject>();
        }
        else
        {
            foreach (GameObject cellObj in icon_goods_cell_box)
            {
                NGUITools.SetActive(cellObj, false);
            }
        }

        // Pooled cells start hidden. changePage shows only the ones that hold an item.
        for (int i = 0; i < A_single_page; i++)
        {
            GameObject child = null;
            if (i < icon_goods_cell_box.Count)
            {
                child = icon_goods_cell_box[i];
            }
            else
            {
                child = NGUITools.AddChild(Icon_goods_List.gameObject, Icon_goods_cell);
                icon_goods_cell_box.Add(child);
            }
            NGUITools.SetActive(child, false);
            child.name = (1000 + i).ToString();
        }

        Icon_goods_List.repositionNow = true;
    }

    //设置背包余额
    public void set_Backpack_Max()
    {
        int item_Num = item_Data_List.Count();
        int item_max = 100;
        // The capacity shown is the literal 100, giving text such as "物品数量:12/100". It does not
        // come from Backpack_Max_Int.
        Backpack_Max.text = "物品数量:" + item_Num.ToString() + "/" + item_max.ToString();
    }
}
