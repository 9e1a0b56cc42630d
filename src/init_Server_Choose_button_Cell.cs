using UnityEngine;
using WW;

public class init_Server_Choose_button_Cell : MonoBehaviour
{
    /// <summary>
    /// 背景图片01
    /// </summary>
    public UISprite Main_Bg_Pic_01;

    /// <summary>
    /// 背景图片02
    /// </summary>
    public UISprite Main_Bg_Pic_02;

    public UITexture use_pic;
    public UILabel Setver_Name;

    public UISprite Setver_Stater_pic;

    /// <summary>
    /// 自身持有的数据
    /// </summary>
    public WWServers Servers_Data;

    /// <summary>
    /// Signature the owning screen supplies to receive this button's server on click.
    /// </summary>
    public delegate void Server_button_BlackCall(WWServers date);

    /// <summary>    
    /// 委托槽
    /// </summary>
    public Server_button_BlackCall Method_Alias = null;
    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

    }

    /// <summary>
    /// 自己的回调
    /// </summary>
    public void oneself_button_Black_Call()
    {
        // Throws if Method_Alias has not been assigned before a click.
        Method_Alias(Servers_Data);
    }

    /// <summary>
    /// 复原默认颜色
    /// </summary>
    public void Restore_default_color(bool isOk)
    {
        // Shows the second background when isOk is true, marking the currently selected server.
        NGUITools.SetActive(Main_Bg_Pic_01.gameObject, !isOk);
        NGUITools.SetActive(Main_Bg_Pic_02.gameObject, isOk);
    }

    public void set_Setver_Name(string content)
    {
        Setver_Name.text = content;
    }
}
