using UnityEngine;

/// <summary>
/// Common-item behaviour for an icon. It shows the count and replaces the icon's click handler with
/// its own.
/// </summary>
public class icon_goods_GT_Common : MonoBehaviour
{

      //include localtion the script
    public icon_goods_console console;


    //include mysekf 
    public Item itemData ;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void init(icon_goods_console obj)
    {
        // A null console leaves this component without console or data.
        if(obj == null){
            WW.Log.warn("参数是无效的,初始化终止");
            return ;
        }
            console=obj;
            itemData =console.itemData;


            // itemData is read from the console, so console.init must have stored it before this
            // call.
            console.set_item_number_Label(itemData.Num);

            // 设置这个黑空的回调
            EventDelegate easyBtnEvenDeptar=new EventDelegate(this,"icon_goods_button_Black_Call_GT_Common");

            //设置 公共控制台 的回调黑空 应对方法 因为 GT_Coin 类型的 事件和 GT_Common 等其他类型的点击焦点 差别很大
            console.set_Button_BlackCall(easyBtnEvenDeptar);
    }


    // 执行 GT_Common 物品类型的点击执行分支
    public void icon_goods_button_Black_Call_GT_Common()
    {
        WW.Log.warn("开始执行普通道具分支的按钮事件");

        // The backpack opens the details window in the left socket (1). Any other environment only
        // logs, or does nothing.
        switch(console.Work_Environment)
        {
            // 没有设置当前里的环境 分支类
            case WW.Work_Environment_Enum.No_Seting:

                WW.Log.warn("工作状态没有设置");

                break;


            //背包环境
            case WW.Work_Environment_Enum.Backpack:

                    WW.Log.warn("背包状态");

                    icon_goods_console_global.backpack_detailed_instructions_box_loading(1,console);

                break;
        }

    }
}
