/*
 * Implements one area button in the server list. It takes a zero-based page index, computes the
 * 1-based inclusive server range first to Max that the page covers and labels itself with it, and
 * on click passes range and page to Method_Alias. Two background sprites swap to show selection.
 */
using UnityEngine;
using WW;
/// <summary>
/// 区的 选择按钮
/// </summary>
public class init_Area_Choose_button_Cell : MonoBehaviour
{

    public UISprite Main_Bg_01;

    public UISprite Main_Bg_02;


    public UILabel Button_Label;

    public UIButton this_button;

    /// <summary>
    /// Set only by set_button_Label(int), so they stay 0 until init runs.
    /// </summary>
    private int first;
    private int Max;

    public int Representative_Page;

    public delegate void init_2_Server(int pag, int end,int Representative_Page);

    /// <summary>
    /// 委托槽
    /// </summary>
    public init_2_Server Method_Alias = null;

    public bool is_Select = false;

    public Sever_Area_Button_Worke_State button_worke_State;

    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

    }

    public void init()
    {
        set_button_Label(Representative_Page);
    }

    /// <summary>
    /// 自己的回调
    /// </summary>
    public void oneself_button_Black_Call()
    {
        Debug.LogError("服务器区域选择按钮回调方法");
        // Method_Alias must be assigned first; the special buttons bypass this path through
        // change_button_BlackCall.
        Method_Alias(first, Max, Representative_Page);
    }

    /// <summary>
    /// 设置按钮图片
    /// </summary>
    /// <param name="isOk"></param>
    public void set_button_pic(bool isOk)
    {
        NGUITools.SetActive(Main_Bg_01.gameObject, !isOk);
        NGUITools.SetActive(Main_Bg_02.gameObject, isOk);
    }

    /// <summary>
    /// 外接回调
    /// </summary>
    /// <param name="tempED"></param>
    public void change_button_BlackCall(EventDelegate tempED)
    {
        // onClick.Add appends, so calling this twice makes one click run the delegate twice.
        this_button.onClick.Add(tempED);
    }

    /// <summary>
    /// 使用自身的回调
    /// </summary>
    public void use_this_Button_BlackCall()
    {
        EventDelegate tempED = new EventDelegate(this, "oneself_button_Black_Call");
        this_button.onClick.Add(tempED);
    }

    /// <summary>
    /// 复原默认颜色
    /// </summary>
    public void Restore_default_color()
    {
        NGUITools.SetActive(Main_Bg_01.gameObject, true);
        NGUITools.SetActive(Main_Bg_02.gameObject, false);
    }

    public void set_Button_Label(string content_str)
    {
        Button_Label.text = content_str;
    }

    /// <summary>
    /// 设置按钮标签
    /// </summary>
    /// <param name="pag"></param>
    public void set_button_Label(int pag)
    {
        // Page p covers p * N + 1 to p * N + N for page size N; with N = 10, page 2 gives 21 - 30.
        // Page 0 gives 1 to N, the same result as the general formula.
        if (pag == 0)
        {
            first = 1;
            Max = tools_Static_Statement.Sever_single_page_number_Max;
        }
        else
        {
            first = (pag * tools_Static_Statement.Sever_single_page_number_Max) + 1;
            Max = (first + tools_Static_Statement.Sever_single_page_number_Max) - 1;
        }

        set_Button_Label(first.ToString() + " - " + Max.ToString() + "区");
    }
}
