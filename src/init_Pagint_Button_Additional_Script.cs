/*
 * Relays a NGUI button click to a delegate set by the owner. It replaces the UIButton's click list
 * with its own method, which passes on the stored index and its own GameObject.
 */
using UnityEngine;
using WW;
public class init_Pagint_Button_Additional_Script : MonoBehaviour
{
    /// <summary>
    /// Receives the button's Identification_number and the button GameObject itself.
    /// </summary>
    public delegate void Paging_button_BlackCall(int button_type, GameObject objd);
    /// <summary>
    /// 掉在物体身上的按钮脚本
    /// </summary>
    public UIButton Carrier_button_Script;
    /// <summary>
    /// 识别号
    /// </summary>
    public int Identification_number = -1;
    /// <summary>
    /// 按钮的回调
    /// </summary>
    public Paging_button_BlackCall button_Black;
    /// <summary>
    /// 转换目标对象身上的按颞回调
    /// </summary>
    public void change_button_BlackCall()
    {        
        // Uses the UIButton on this same GameObject; without one, the click is never relayed.
        UIButton Father_Doudui = gameObject.GetComponent<UIButton>();
        if (Father_Doudui != null)
        {
            Carrier_button_Script = Father_Doudui;
            //销毁转换对象身上的事件
            Carrier_button_Script.onClick.Clear();
            // The handler is bound by method name, so the string must match
            // pagint_button_blackCall exactly.
            EventDelegate this_EventDelegate = new EventDelegate(this, "pagint_button_blackCall");
            Carrier_button_Script.onClick.Add(this_EventDelegate);
        }
        else
        {
            Log.warn("脚本获取失败");
        }
    }
    /// <summary>
    /// 分页按钮回调
    /// </summary>
    public void pagint_button_blackCall()
    {

        // With no delegate assigned, a click only logs a warning.
        if (button_Black != null)
        {
            button_Black(Identification_number, this.gameObject);
        }
        else
        {
            Log.warn("事件委托是无效的");
        }
    }
}
