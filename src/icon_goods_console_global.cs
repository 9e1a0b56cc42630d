/*
 * Static helpers the item icons share for the detail popup. They load the item information window
 * prefab into the backpack scene's left or right socket and keep the newest window in a static
 * field. Each new request first destroys the cached window.
 * backpack_detailed_instructions_box_loading, which the type handlers call on click, creates the
 * window and inits it with the console's item and environment.
 */
using UnityEngine;

public class icon_goods_console_global 
{
    //添加比较常用 并且以后有可能释放掉 的GameObject临时的Object 
    public static GameObject item_information_windows_cache;

    public static Texture2D add_temp_Texture2D(string full_path){

        // Resources.Load returns null when nothing is at the path, and 'as' turns an asset of
        // another type into null.
        return Resources.Load(full_path) as Texture2D;
    }


    // 加载物品描述框框的实例 (all img 会被当做临时缓存 add_to_cache 所以发起者应该在使用完之后 自己释放掉)
    public static GameObject add_item_information_windows(Item data, WW.Work_Environment_Enum Environment, int Special_description = -1)
    {
        if(data == null)
        {
            WW.Log.warn("无效数据");
            return null;
        }

        if(Environment == WW.Work_Environment_Enum.No_Seting)
        {
            WW.Log.warn("无效的工作环境");
            return null;
        }

        // 这个实例属于临时缓存
        remove_item_information_windows_cache();

        // The previous window is already destroyed at this point. A bad position or missing scene
        // script therefore closes the open window without opening a new one.
        if (Environment == WW.Work_Environment_Enum.Backpack)
        {
            // The sockets come from the first init_7_Backpack found in the scene.
            init_7_Backpack r = GameObject.FindObjectOfType<init_7_Backpack>();
            if( r != null )
            {
                   // 1 selects the left socket and 2 the right; any other value logs and ends at
                   // the final return null.
                   if(Special_description == 1 )
                   {
                        item_information_windows_cache = WW.UtilPic.addPerfabByAllPathName("Prefab/Button_only_PF/item_information_windows", r.left_item_information_windows_socket);
                        return item_information_windows_cache;
                   }

                   if( Special_description == 2 )
                   {
                        item_information_windows_cache = WW.UtilPic.addPerfabByAllPathName("Prefab/Button_only_PF/item_information_windows", r.Right_item_information_windows_socket);
                        return  item_information_windows_cache;
                   }

                   WW.Log.warn("无效的 Special_description = "+Special_description);

            }else{
                WW.Log.warn("脚本获取失败,加载终止");
                return null;
            }
        }else{
            WW.Log.warn("尚未处理的工作环境");
            return null;
        }

        return null;
    }
    //删除缓存实例
    public static void remove_item_information_windows_cache()
    {
        if(item_information_windows_cache!=null){
            // Clearing the field after Destroy makes a second call do nothing.
            GameObject.Destroy(item_information_windows_cache);
            item_information_windows_cache=null;
        }
    }



    //Backpack 物品的详细说明
    // 这个方法 只适用于背包中查看更详细的信息，不用于其他环境
    public static void backpack_detailed_instructions_box_loading(int Loading_Position,icon_goods_console console_XX)
    {

        // GetComponent is called on the result at once, so this needs Loading_Position 1 or 2, a
        // Backpack environment and an init_7_Backpack in the scene.
        item_information_windows script= icon_goods_console_global.add_item_information_windows(console_XX.itemData, console_XX.Work_Environment ,Loading_Position).GetComponent<item_information_windows>();
        // 对这个进行初始化操作 (其他环境，还没有 出现，这个不具 体比较性 )
        script.init(console_XX.itemData,console_XX.Work_Environment);
    }
}
