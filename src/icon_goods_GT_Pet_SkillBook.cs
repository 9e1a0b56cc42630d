/*
 * Connects a pet skill book icon to its icon_goods_console. init copies the item data, shows its
 * quantity and sets the skill book handler as the button callback. A null console aborts init with
 * a warning. The handler opens the detail box only in the Backpack environment.
 */
using UnityEngine;
using WW;

/// <summary>
/// icon_goods_GT_Pet_SkillBook.cs
/// </summary>
public class icon_goods_GT_Pet_SkillBook : MonoBehaviour {
    public icon_goods_console console;
    public Item itemData;

    public void init(icon_goods_console obj){
        if (obj == null) {
            Log.warn("参数是无效的,初始化终止");
            return;
        }

        console = obj;
        // 从控制台获取物品数据
        itemData = console.itemData;
        // 设置物品的数量值
        console.set_item_number_Label(itemData.Num);

        // EventDelegate finds the method by this string name, so it must match the handler below
        // exactly.
        EventDelegate ED =
           new EventDelegate(this, "icon_goods_button_Black_GT_Pet_SkillBook");
        // 设置按钮的黑底回调
        console.set_Button_BlackCall(ED);
    }

    /// <summary>
    /// 按钮的回调方法，UISlicedSprite-Button-BlackCall
    /// </summary>
    public void icon_goods_button_Black_GT_Pet_SkillBook() {
        Log.warn("开始执行宠物技能书分支的按钮事件");

        switch (console.Work_Environment) {
            case Work_Environment_Enum.No_Seting:
                Log.warn("工作状态没有设置");
                break;
            case Work_Environment_Enum.Backpack:
                Log.warn("背包状态");
                // 加载显示物品的详细说明方法
                icon_goods_console_global.backpack_detailed_instructions_box_loading(1, console);
                break;
        }
    }
}
