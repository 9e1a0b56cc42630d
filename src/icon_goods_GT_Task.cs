/*
 * Attaches a task item icon to its icon_goods_console. init takes the console's item data, shows
 * the quantity and registers the task click handler; a null console ends init after a warning. On
 * click, only the Backpack environment loads the item detail box, and an unset environment just
 * logs.
 */
using UnityEngine;
using WW;

/// <summary>
/// icon_goods_GT_Task.cs
/// </summary>
public class icon_goods_GT_Task : MonoBehaviour {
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

        // The callback is looked up by name at runtime, so this string and the handler's name must
        // stay identical.
        EventDelegate ED =
           new EventDelegate(this, "icon_goods_button_Black_Call_GT_Task");
        // 设置按钮的黑底回调
        console.set_Button_BlackCall(ED);
    }

    /// <summary>
    /// 按钮的回调方法，UISlicedSprite-Button-BlackCall
    /// </summary>
    public void icon_goods_button_Black_Call_GT_Task() {
        Log.warn("开始执行任务道具分支的按钮事件");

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
