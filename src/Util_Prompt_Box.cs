/*
 * Creates the shared prompt box prefab under the scene object named "tips" and initialises it with
 * the button type, both texts and the two button callbacks. The static cache keeps at most one box
 * alive.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class Util_Prompt_Box :object
{
    public static GameObject Prompt_Box_cache;
    public static void add_Prompt_Box(Prompt_Box_Button_Type Box_Button_Type, string title_Label_XX,string content_Label, EventDelegate ED_yseButton, EventDelegate ED_NoButton)
    {
        GameObject goWindowManager = GameObject.Find("tips");
        if (goWindowManager == null)
        {
            Log.warn("找不到载体,加载方法终止........");
            return;
        }
        //如果有已经存在的销毁
        if (Prompt_Box_cache != null)
        {
            GameObject.Destroy(Prompt_Box_cache);
            Prompt_Box_cache = null;
        }
        Prompt_Box_cache = UtilPic.addPerfabByAllPathName("Prefab/Button_only_PF/Prompt_Box", goWindowManager);
        Prompt_Box_cache.GetComponent<init_Prompt_Box>().init(Box_Button_Type, title_Label_XX,content_Label, ED_yseButton, ED_NoButton);
        // The layer is set on the "tips" parent; NGUITools.SetLayer also applies it to the
        // parent's children, including the new box.
        NGUITools.SetLayer(goWindowManager, (int)GAMELAYERTYPE.FIFTH_LAYER);
    }
}
