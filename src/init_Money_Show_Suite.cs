using UnityEngine;
using WW;
using LitJson;

public class init_Money_Show_Suite : MonoBehaviour
{
    /// <summary>
    /// 框架背景
    /// </summary>
    public UITexture Money_pic;
    /// <summary>
    /// 数额label
    /// </summary>
    public UILabel Money_Label;
    /// <summary>
    /// 背景框架
    /// </summary>
    public UISprite Bg_pic_02;
    /// <summary>
    /// 碰撞区域按钮
    /// </summary>
    public UIButton this_Button;
    /// <summary>
    /// 货币类型
    /// </summary>
    public Money_typ Worke_typ = Money_typ.No_Setting;
    /// <summary>
    /// 加号按钮回调
    /// </summary>
    public void plus_Sign_Button_BlackCall()
    {
        Log.warn("加号按钮回调");
    }
    /// <summary>
    /// 设定货币资源
    /// </summary>
    public void set_Money_pic()
    {
        // Every known currency type falls through without changing Money_pic, and only values
        // outside the enum reach the warning.
        switch (Worke_typ)
        {
            case Money_typ.No_Setting:
                break;
            case Money_typ.diamond:                
                break;
            case Money_typ.Gold:
                break;
            case Money_typ.silver:
                break;
            default:
                Log.warn("不能处理的货币类型");
                break;
        }
    }
    

    /// <summary>
    /// 设定数额文字
    /// </summary>
    /// <param name="number"></param>
    public void set_Money_Label(int number)
    {
        // Writes the plain integer with no separators or scaling, so 12345 is shown as "12345".
        Money_Label.text = number.ToString();    
    }

    /// <summary>
    /// 设定深度
    /// </summary>
    /// <param name="number"></param>
    public void set_depth(int number)
    {
        // Adds to the current depths rather than setting them, so calling this twice shifts the
        // widgets by twice the amount.
        Money_pic.depth += number;
        Money_Label.depth += number;
        Bg_pic_02.depth += number;
    }
    /// <summary>
    /// 设定碰撞区域按钮是否开启
    /// </summary>
    /// <param name="is_show"></param>
    public void set_this_Button_is_Show(bool is_show)
    {
       NGUITools.SetActive(this_Button.gameObject, is_show);
    }


}
