/*
 * Implements a toggle button for one chat channel. isOpne holds the on state and button_Pic is
 * shown exactly when it is true. Each click flips the state through button_BlackCall, and
 * set_button_type sets it directly.
 */
using UnityEngine;
using WW;

public class init_Channel_set_button : MonoBehaviour
{
    //按钮名字
    public UILabel button_Label;
    public UITexture button_Pic;
    /// <summary>
    /// 按钮工作类型
    /// </summary>
    public Chat_Channel_Type button_type;
    /// <summary>
    /// 默认为正常启动状态
    /// </summary>
    public bool isOpne = true;

    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

    }

    /// <summary>
    /// 按钮的回调
    /// </summary>
    public void button_BlackCall()
    {
        // Flips the state and shows or hides button_Pic to match, so the two never diverge.
        if (!isOpne)
        {
            isOpne = true;
            NGUITools.SetActive(button_Pic.gameObject, true);
        }
        else
        {
            isOpne = false;
            NGUITools.SetActive(button_Pic.gameObject, false);
        }
    }

    public void set_button_label(string coutent)
    {
        Log.warn("coutent == " + coutent);
        button_Label.text = coutent;
    }

    /// <summary>
    /// 设置按钮类型
    /// </summary>
    /// <param name="isOpne"></param>
    public void set_button_type(bool isOpne)
    {
        this.isOpne = isOpne;
        NGUITools.SetActive(button_Pic.gameObject, this.isOpne);
    }

    /// <summary>
    /// 设置按钮的工作类型
    /// </summary>
    /// <param name="typ"></param>
    public void set_button_worke_type(Chat_Channel_Type typ)
    { }
}
