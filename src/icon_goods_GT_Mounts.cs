/*
 * Click component that icon_goods_console.Load_logic attaches for GT_Mounts items. init stores the
 * console and its itemData, fills in the count and replaces the console button's click list with
 * this component's method, named as a string. On click, Backpack opens the detail window,
 * No_Seting only logs, and any other environment does nothing.
 */
using UnityEngine;

public class icon_goods_GT_Mounts : MonoBehaviour
{
      //include localtion the script
    public icon_goods_console console;


    //include mysekf 
    public Item itemData ;


    public void init(icon_goods_console obj)
    {
        if(obj == null){
            WW.Log.warn("参数是无效的,初始化终止");
            return ;
        }
            console=obj;
            itemData =console.itemData;

            // console.init rejects a null item before Load_logic reaches here, so Num is safe to
            // read.
            console.set_item_number_Label(itemData.Num);

            // 设置这个黑空的回调
            EventDelegate easyBtnEvenDeptar=new EventDelegate(this,"icon_goods_button_Black_Call_GT_Mounts");

            //设置 公共控制台 的回调黑空 应对方法 因为 GT_Coin 类型的 事件和 GT_Common 等其他类型的点击焦点 差别很大
            console.set_Button_BlackCall(easyBtnEvenDeptar);
    }


    // 执行 GT_Mounts 物品类型的点击执行分支
    public void icon_goods_button_Black_Call_GT_Mounts()
    {
        WW.Log.warn("开始执行坐骑类型的按钮事件");

        switch(console.Work_Environment)
        {
            // 没有设置当前里的环境 分支类
            case WW.Work_Environment_Enum.No_Seting:

                WW.Log.warn("工作状态没有设置");

                break;


            //背包环境
            case WW.Work_Environment_Enum.Backpack:

                    WW.Log.warn("背包状态");

                    // 1 places the window in the backpack view's left socket; 2 would use its
                    // right socket.
                    icon_goods_console_global.backpack_detailed_instructions_box_loading(1,console);

                break;
        }

    }
}
