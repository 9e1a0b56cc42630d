/*
 * Shows an item's detail popup and the action buttons allowed for it. init stores the item and
 * work environment, builds or reuses the icon cell, and fills the name, type, note and description
 * labels. It then builds the buttons and last resizes the background around the description; the
 * resize comes last because it reads the button count. Buttons come from parallel name and
 * EventDelegate lists filled by the is_Add_ checks, and add_function_button turns each pair into
 * an instantiated button. Only the use button talks to the server, sending goods.goodsUse for one
 * unit.
 */
using UnityEngine;
using WW;
using System.Collections;
using System.Collections.Generic;
using System;

public class item_information_windows : MonoBehaviour {
    public UISprite Main_Bg_pic;               //底层背景
    public UILabel item_Name;                  //物品的名称
    public UILabel item_type;                  //物品的种类描述
    public UILabel item_note;                  //物品的其他备注
    public UILabel item_instructions;          //物品的介绍说明
    public GameObject icon_goods_cell;         //物品展示的物体
    public GameObject icon_goods_cell_socket;  //物品栏的老家
    GameObject icon_goods_cell_Object;         //物品栏的实际对象

    public GameObject item_information_windows_button;  //物品信息栏里的基础按钮
    public UIGrid item_information_windows_button_list; //物品信息栏里的按钮列表（按钮的老家）
    /// <summary>
    /// Holds the instantiated button GameObjects. It stays null until
    /// init_item_information_windows_button_box first runs, which happens only in Backpack mode.
    /// </summary>
    public ArrayList item_information_windows_button_box;//物品信息栏里的按钮存储列表

    public Item item_data;//物品信息存储区域

    //响应方法存储区域
    public List<EventDelegate> item_information_windows_button_ED_Box;//相应方式
    //提示文本框
    public List<string> item_information_windows_button_Name;

    /// <summary>
    /// With the default No_Seting value, add_function_button logs a warning and creates no buttons.
    /// </summary>
    public Work_Environment_Enum Work_Environment = WW.Work_Environment_Enum.No_Seting;

    /// <summary>
    /// -1 marks that the original background height and button list position have not been cached
    /// yet.
    /// </summary>
    int Main_Bg_pic_base_height = -1;           //底层背景的初始高度
    Vector3 button_list_base_position;          //按钮列表的初始位置


    void Start() {

    }



    void Update() {

    }


    void destroySelf() {
        // Destroys the whole popup GameObject, not only this component.
        Destroy(this.gameObject);
    }



    // ----------------------------------------------------------
    /// <summary>
    /// 初始化物品信息栏
    /// </summary>
    // ----------------------------------------------------------
    public void init(Item data, Work_Environment_Enum Environment) {
        // A null item returns before anything is stored, so the window keeps whatever it showed
        // before.
        if (data == null) {
            Log.warn("物品信息是无效的");
            return;
        }
        //保存一下道具
        item_data = data;
        //保存一下环境
        Work_Environment = Environment;
        //创建一个物品(初始化)
        add_icon_goods_cell();
        //要把物品的信息都显示出来
        //物品的名称
        item_Name.text = item_data.Data.Name;
        //物品的类型
        item_type.text = retutn_item_type();
        //物品的备注信息(一般是有礼包的时候才有备注)
        item_note.text = item_data.Data.Item_note;
        //物品的详细介绍
        item_instructions.text = item_data.Data.Desc;
        //显示并添加物品的操作按钮
        add_function_button();
        //设置背景大小
        set_Main_Bg_pic();
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 初始化按钮存储区.列表的
    /// </summary>
    // ----------------------------------------------------------
    public void init_button_Data_Box() {
        // Both lists are reused across calls and emptied here, so a rebuild does not keep the
        // previous item's buttons.
        if (item_information_windows_button_ED_Box == null) {
            item_information_windows_button_ED_Box = new List<EventDelegate>();
        } else {
            item_information_windows_button_ED_Box.Clear();
        }
        if (item_information_windows_button_Name == null) {
            item_information_windows_button_Name = new List<string>();
        } else {
            item_information_windows_button_Name.Clear();
        }
    }

    // ----------------------------------------------------------
    /// <summary>
    /// 设置深度
    /// </summary>
    /// <param name="number"></param>
    // ----------------------------------------------------------
    public void set_depth(int number) {
        // Depths are raised by number, not set to it, so calling with 2 twice adds 4. The icon
        // cell and the buttons are not changed.
        Main_Bg_pic.depth       += number;
        item_Name.depth         += number;
        item_type.depth         += number;
        item_note.depth         += number;
        item_instructions.depth += number;
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 动态设置背景大小
    /// </summary>
    // ----------------------------------------------------------
    public void set_Main_Bg_pic() {
        //底层背景    Main_Bg_pic
        //物品的介绍文本  item_instructions
        if (Main_Bg_pic_base_height < 0) {
            // The first call records the prefab's layout as the baseline.
            Main_Bg_pic_base_height = this.Main_Bg_pic.height;
            button_list_base_position = this.item_information_windows_button_list.transform.localPosition;
        } else {
            // Later calls restore that baseline before adjusting, so reopening the window for
            // another item does not stack the growth.
            this.Main_Bg_pic.height = Main_Bg_pic_base_height;
            this.item_information_windows_button_list.transform.localPosition = button_list_base_position;
        }
        // A description up to 60 high fits the default layout. In that case only more than two
        // buttons add 50 to the background height and move the list to y -71. Either branch reads
        // the button box's Count, so the box must already have been created.
        if (item_instructions.height <= 60) {
            if (item_information_windows_button_box.Count > 2) {
                this.Main_Bg_pic.height += 50;

                float x = this.item_information_windows_button_list.transform.localPosition.x;
                this.item_information_windows_button_list.transform.localPosition = new Vector3(x, -71, 0);
            }
        } else {
            // Example: a description 100 high gives 40, so with two buttons the background grows
            // 40 and the list moves 40 lower. With three buttons the value becomes 106, so the
            // background grows 106 and the list moves 106 / 2 - 20 = 33 lower, using integer
            // division.
            int Be_related = item_instructions.height - 60;
            int Intervening_variable = Be_related;
            if (item_information_windows_button_box.Count > 2) {
                Be_related += 66;                               //添加提交物体之间的距离
                Intervening_variable = Be_related / 2 - 20;     //添加提交物体之间的距离
            }
            this.Main_Bg_pic.height += Be_related;

            float x = this.item_information_windows_button_list.transform.localPosition.x;
            // The list's y is treated as a distance below the origin and then negated again, so
            // the result is always at or below zero.
            float y = Mathf.Abs(this.item_information_windows_button_list.transform.localPosition.y) + Intervening_variable;
            this.item_information_windows_button_list.transform.localPosition = new Vector3(x, -y, 0);
        }
        
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 判断一下物品种类
    /// </summary>
    /// <returns></returns>
    // ----------------------------------------------------------
    public string retutn_item_type() {
        // Maps the item's PROP_TYPE to fixed label text. No_Seting and unknown types log a warning
        // and leave the type label empty.
        switch (item_data.Data.Type) {
            case PROP_TYPE.GT_Coin:             //  货币
                return "类型:货币";
            case PROP_TYPE.GT_Pet:              //  宠物
                return "类型:宠物";
            case PROP_TYPE.GT_EQUIP:            //  装备
                return "类型:装备";
            case PROP_TYPE.GT_Mounts:           //  坐骑
                return "类型:坐骑";
            case PROP_TYPE.GT_Common:           //  普通道具
                return "类型:普通道具";
            case PROP_TYPE.GT_METERIAL:         //  材料道具
                return "类型:材料道具";
            case PROP_TYPE.GT_Gift:             //  固定礼包
                return "类型:固定礼包";
            case PROP_TYPE.GT_Rad_Box:          //  随机宝箱
                return "类型:随机宝箱";
            case PROP_TYPE.GT_Task:             //  任务道具
                return "类型:任务道具";
            case PROP_TYPE.GT_Pet_SkillBook:    //  宠物技能书
                return "类型:宠物技能书";
            case PROP_TYPE.No_Seting:           //  禁止判断条件
                Log.warn("No_Seting");
                return "";
            default:
                Log.warn("未知的物品类型");
                return "";
        }
    }

    // ----------------------------------------------------------
    /// <summary>
    /// 加载一下物品栏
    /// </summary>
    // ----------------------------------------------------------
    public void add_icon_goods_cell() {
        // The icon cell is created once under the socket and reused by later init calls. It is
        // re-initialised with the current item every time.
        if (icon_goods_cell_Object == null) {
            icon_goods_cell_Object = NGUITools.AddChild(this.icon_goods_cell_socket, this.icon_goods_cell);
        }
        icon_goods_console console = icon_goods_cell_Object.GetComponent<icon_goods_console>();
        console.init(this.item_data, Work_Environment);//初始化一下
        console.set_depth(6);
        console.set_this_Button_isEnabled(false);
    }



    // ----------------------------------------------------------
    /// <summary>
    /// 初始化一下按钮存储区域
    /// </summary>
    // ----------------------------------------------------------
    public void init_item_information_windows_button_box() {
        if (item_information_windows_button_box == null) {
            item_information_windows_button_box = new ArrayList();
        } else {
            // Old buttons are destroyed before the list is cleared, because clearing alone would
            // leave them in the grid.
            foreach (GameObject go in item_information_windows_button_box) {
                Destroy(go);
            }
            item_information_windows_button_box.Clear();
        }
    }




    // ----------------------------------------------------------
    /// <summary>
    /// 添加物品操作按钮
    /// </summary>
    // ----------------------------------------------------------
    public void add_function_button() {

        // Only Backpack mode builds buttons. Any other value leaves the previous buttons in place.
        switch (Work_Environment) {
            case Work_Environment_Enum.No_Seting:
                Log.warn("尚未设置工作环境,加载方法终止......");
                break;
            case Work_Environment_Enum.Backpack:    //背包模式
                Log.warn("背包模式");
                // Old buttons and both lists are cleared first. The three checks then each append
                // at most one entry, in use, sell, equip order, which becomes the creation order.
                init_item_information_windows_button_box();
                init_button_Data_Box();

                //根据条件,初始化没有不显示的方法
                this.is_Add_Use_Button();
                this.is_Add_sell_Button();
                this.is_Add_Equipment_and_unload_Button();

                // The loop relies on entry i of the name list and entry i of the EventDelegate
                // list describing the same button. This holds because every is_Add_ check appends
                // to both together.
                for (int i = 0; i < item_information_windows_button_Name.Count; i++) {
                    GameObject Go = NGUITools.AddChild(this.item_information_windows_button_list.gameObject, item_information_windows_button);
                    item_information_windows_button_box.Add(Go);
                    // Buttons are named 1000, 1001, 1002 and so on, in creation order.
                    Go.name = (1000 + i).ToString();
                    init_7_item_information_windows_button item_information = Go.GetComponent<init_7_item_information_windows_button>();
                    item_information.set_button_Label(item_information_windows_button_Name[i]);
                    item_information.set_button_BlackCall(item_information_windows_button_ED_Box[i]);
                }
                //重置按钮列表
                this.item_information_windows_button_list.repositionNow = true;
                break;
            default:
                break;
        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 是否添加使用物品按钮
    /// </summary>
    // ----------------------------------------------------------
    public void is_Add_Use_Button() {
        if (item_data == null) {
            Log.warn("物品数据是无效的");
            return;
        }
        // Only IsUsing values 2 and 3 get a use button.
        if (item_data.Data.IsUsing == 2 || item_data.Data.IsUsing == 3) {
            //需要添加
            string Name = "使用";
            item_information_windows_button_Name.Add(Name);
            // EventDelegate binds by method name, so renaming use_button_BlackCall breaks this
            // button without a compile error.
            EventDelegate Acy = new EventDelegate(this, "use_button_BlackCall");
            item_information_windows_button_ED_Box.Add(Acy);
        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 是否添加物品出售的按钮
    /// </summary>
    // ----------------------------------------------------------
    public void is_Add_sell_Button() {
        if (item_data == null) {
            Log.warn("物品数据是无效的");
            return;
        }
        // Any non-null SellPrice adds the sell button, whatever its contents.
        if (item_data.Data.SellPrice != null) {
            //需要添加
            string Name = "出售";
            item_information_windows_button_Name.Add(Name);
            EventDelegate Acy = new EventDelegate(this, "use_sell_BlackCall");
            item_information_windows_button_ED_Box.Add(Acy);
        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 是否添加穿戴和卸下装备的按钮
    /// </summary>
    // ----------------------------------------------------------
    public void is_Add_Equipment_and_unload_Button() {
        if (item_data == null) {
            Log.warn("物品数据是无效的");
            return;
        }
        if (item_data.Data.Type == PROP_TYPE.GT_EQUIP) {
            //需要添加   是否穿戴 0=装备  1=卸下  2=不能使用
            string Name;
            // Is_wear 0 offers equip, 1 offers unequip, and any other value labels the button as
            // unusable. Every equipment item still gets the same callback.
            if (item_data.Is_wear == 0) {
                Name = "装备";
            } else if (item_data.Is_wear == 1) {
                Name = "卸下";
            } else {
                Name = "不能使用";
            }
            item_information_windows_button_Name.Add(Name);
            EventDelegate Acy = new EventDelegate(this, "Equipment_and_unload_BlackCall");
            item_information_windows_button_ED_Box.Add(Acy);

        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 使用物品的事件(与服务器通讯 goods.goodsUse)
    /// </summary>
    // ----------------------------------------------------------
    public void use_button_BlackCall() {
        Log.warn("使用按钮");
        // Requests use of one unit of this item, identified by its ConID, through sendDataWait
        // with goodsUse_Net_OK as the reply handler.
        JsonCommand json = new JsonCommand("goods.goodsUse");
        json.appendParam("goodsId", this.item_data.ConID);
        json.appendParam("num", 1);
        GameAuxiliary.sendDataWait(json, this.goodsUse_Net_OK);
    }
    /// <summary>
    /// Returns the reply's success flag and logs only on success. Nothing in the window is
    /// refreshed here.
    /// </summary>
    public bool goodsUse_Net_OK(ReceiveData data) {

        if (data.isSuccess()) {
            Log.error("使用按钮通讯回调");
        }
        return data.isSuccess();
    }

    // ----------------------------------------------------------
    /// <summary>
    /// 出售物品
    /// </summary>
    // ----------------------------------------------------------
    public void use_sell_BlackCall() {
        Log.warn("出售按钮");
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 穿戴和卸除佩戴
    /// </summary>
    // ----------------------------------------------------------
    public void Equipment_and_unload_BlackCall() {
        Log.warn("佩戴与卸除");
    }







}
