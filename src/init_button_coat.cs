/*
 * Drives one adjustable point row: a name label, a points number and a two-part progress bar built
 * from a prefab. init instantiates and styles the bar, sets its range from Number and Max, and
 * records Number as the baseline Using_Points_GD. The plus and minus buttons move Using_Points,
 * the points invested on top of that baseline, one step at a time. Each step asks
 * Function_Layer_02.calculate_Points whether the new total is allowed.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class init_button_coat : MonoBehaviour
{
    public GameObject init_Phase_2_bit_progress_bar_cell;
    public GameObject Phase_2_bit_progress_bar_socket;
    private GameObject init_Phase_2_bit_progress_bar_Objd;

    public UILabel Label_01;
    public UILabel Label_02;

    public init_Function_Layer_02 Function_Layer_02;

    /// <summary>
    /// 已投入点数
    /// </summary>
    public float Using_Points;
    /// <summary>
    /// 已经拥有的点数
    /// </summary>
    public float Using_Points_GD;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 初始化调整单元
    /// </summary>
    /// <param name="Name"></param>
    /// <param name="Number"></param>
    /// <param name="Max"></param>
    public void init(string Name, int Number, int Max)
    {
        // 根据预设现在进行克用
        init_Phase_2_bit_progress_bar_Objd = NGUITools.AddChild(Phase_2_bit_progress_bar_socket, init_Phase_2_bit_progress_bar_cell);
        // 获取客体脚本
        init_Phase_2_bit_progress_bar script = init_Phase_2_bit_progress_bar_Objd.GetComponent<init_Phase_2_bit_progress_bar>();

        // 设置进度条组件化
        script.Button_coat = this;
        // 设置进度条框框图标
        script.set_frame_pic("zjm_1_3");
        // 设置进度条框框大小
        script.set_frame_pic_Size(280, 40);
        // 设置进度条前进图片
        script.set_Foreground_JC_pic("zjm_1_2");
        // 设置进度条前进图片大小
        script.set_Foreground_JC_Size(272, 32);
        // 设置进度条后退图片
        script.set_Foreground_HD("anniu_2");
        // 设置进度条后退图片大小
        script.set_Foreground_HD_Size(272, 27);
        // 设置标题文本
        script.set_title_Pic("anniu_4");
        // 设置上文本标签
        script.set_label_Up("1000/1000", 20, false);
        // 设置项目文本标签
        script.set_project_Label("", 25, false);
        // 设置项目图片
        script.set_project_Pic("zjm_1_1", false);
        // 设置 同级深度加1
        script.set_Depth_two(1);

        // 初始化数值区间
        script.init(Number, Max);

        // 设置项目文本标签
        set_Label_01(Name);

        // 设置点数文本标签
        set_Label_03(Number);
    }

    /// <summary>
    /// 设置姓名文本标签
    /// </summary>
    /// <param name="text">文本内容</param>
    public void set_Label_01(string text)
    {
        Label_01.text = text;
    }
    public void set_Label_03(int number)
    {
        Label_02.text = number.ToString();
        // Stores the baseline that set_Label_02 subtracts to get the invested points.
        Using_Points_GD = number;
    }

    /// <summary>
    /// 设置当前项目的点数文本标签
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public bool set_Label_02(int number)
    {
        // Using_Points is recomputed from the total before the check and keeps that value even
        // when the check fails. Example: baseline 5 and number 8 give 3.
        Using_Points = number - Using_Points_GD;

        WW.Log.warn($"number  == {number}");
        WW.Log.warn($"项目已投入点数  == {Using_Points}");
        // 本次点数是否能加入
        if (Function_Layer_02.calculate_Points(this.gameObject) == false)
        {// 不能加入
            // On rejection the label keeps its old text.
            return false;
        }
        // 设置点数
        Label_02.text = number.ToString();
        return true;
    }



    /// <summary>
    /// 减号按钮回调
    /// </summary>
    public void reduce_button_BlakcCall()
    {
        WW.Log.warn($"减号按钮回调");
        // 检查自身已经投入点数
        if (Using_Points <= 0)
        {
            WW.Log.warn($"已经没有可用的点数..................................");
            return;
        }
        // The guard above stops at 0 invested points, so the total never drops below the baseline.
        init_Phase_2_bit_progress_bar script = init_Phase_2_bit_progress_bar_Objd.GetComponent<init_Phase_2_bit_progress_bar>();
        Using_Points -= 1;
        // The bar is moved to the new total whatever set_Label_02 returns.
        set_Label_02((int)(Using_Points + Using_Points_GD));
        script.set_secondary((int)(Using_Points + Using_Points_GD));
    }
    /// <summary>
    /// 加号按钮回调
    /// </summary>
    public void add_Button_BlackCall()
    {
        WW.Log.warn($"加号按钮回调");
        // 检查剩余点数
        if (Function_Layer_02.remaining_points == 0)
        {
            WW.Log.warn($"已经没有可用的点数..................................");
            return;
        }
        // The remaining_points check stops clicks once Function_Layer_02 has no points left.
        init_Phase_2_bit_progress_bar script = init_Phase_2_bit_progress_bar_Objd.GetComponent<init_Phase_2_bit_progress_bar>();
        Using_Points += 1;
        WW.Log.warn($"当前值为   Using_Points  == {Using_Points}");
        // set_Label_02 recomputes Using_Points to the same value. If calculate_Points rejects it,
        // the increment is undone and the bar stays where it was. Example: baseline 5 with 2
        // invested becomes 3 and asks for a total of 8.
        if (set_Label_02((int)(Using_Points + Using_Points_GD)) == false)
        {
            Using_Points -= 1;
            return;
        }
        script.set_secondary((int)(Using_Points + Using_Points_GD));
    }
}
