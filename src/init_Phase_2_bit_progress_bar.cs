/*
 * Extends init_progress_bar into a two-part bar. Foreground_JC is a fixed first segment showing
 * Current_int as a share of Max_int, and above it sits a slider the user can drag but not below
 * that share. init must run first. It stores the current and max values, resizes Foreground_JC to
 * that share of its own width, and sets the inherited slider. It also records that share as the
 * floor and as last_Data2. is_jump_Event checks a proposed slider value: it clamps to the floor,
 * and when no points remain it allows only leftward moves. Otherwise it asks
 * Button_coat.set_Label_02 and returns either the new value or the last accepted one.
 */
using UnityEngine;
using WW;
/// <summary>
/// 二期 经验条接口类
/// </summary>
public class init_Phase_2_bit_progress_bar : init_progress_bar
{

    /// <summary>
    /// A separate slider from the inherited slider: init writes slider, while set_secondary and
    /// update_last_Data2 use this_Slider.
    /// </summary>
    public UISlider this_Slider;

    /// <summary>
    /// 经验条
    /// </summary>
    public UISprite Foreground_JC;
    /// <summary>
    /// 缓冲条
    /// </summary>
    public UISprite Foreground_HD;
    /// <summary>
    /// 标题图
    /// </summary>
    public UISprite title_Pic;

    private init_button_coat button_coat;
    private float max_int;
    private float current_int;

    /// <summary>
    /// Fraction between 0 and 1 covered by the first segment, used as the lowest value
    /// is_jump_Event lets through.
    /// </summary>
    private float Foreground_JC_Take_Up_Proportion;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void init(float current_int_XX, float Max_int_XX)
    {
        Current_int = current_int_XX;
        Max_int = Max_int_XX;
        // The sprite's current width is treated as full width. With width 200, Current 30 and Max
        // 120, the new width is 200 * 0.25 = 50.
        int tempInt = Foreground_JC.width;

        float pic_width = Calculate_width(tempInt);
        // A zero width hides the first segment instead of showing an empty sprite.
        if (pic_width == 0)
        {
            Foreground_JC.width = (int)pic_width;
            NGUITools.SetActive(Foreground_JC.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(Foreground_JC.gameObject, true);
            //设置填充器宽度
            Foreground_JC.width = (int)pic_width;
        }


        //  计算比例 \进度条赋值
        slider.value = Calculate_Percentage((int)Current_int);
        // The same fraction as the slider is stored as the floor for is_jump_Event and
        // is_jump_Event_02.
        Foreground_JC_Take_Up_Proportion1 = Calculate_Percentage((int)Current_int);

        // last_Data2 starts at the initial slider value, so the first rejected move snaps back
        // here.
        last_Data2 = slider.value;
    }


    /// <summary>
    /// 设置第一段前景图片
    /// </summary>
    /// <param name="Pic_name"></param>
    public void set_Foreground_JC_pic(string Pic_name)
    {
        UtilPic.setUISprite(Pic_name, Foreground_JC);
    }

    public void set_Foreground_JC_Size(int width, int height)
    {
        Foreground_JC.width = width;
        Foreground_JC.height = height;
        //左对齐/
        Foreground_JC.pivot = UIWidget.Pivot.Left;
    }

    /// <summary>
    /// 设置第一段后景色
    /// </summary>
    /// <param name="Pic_name"></param>
    public void set_Foreground_HD(string Pic_name)
    {
        UtilPic.setUISprite(Pic_name, Foreground_HD);

    }

    public void set_Foreground_HD_Size(int width, int height)
    {
        Foreground_HD.width = width;
        Foreground_HD.height = height;
        //设置图片为居中对齐 
        Foreground_HD.pivot = UIWidget.Pivot.Center;
    }


    /// <summary>
    /// 计算前景色百分比
    /// </summary>
    /// <param name="Current_int"></param>
    /// <returns></returns>
    public float Calculate_Percentage(int Current_int)
    {
        // Divides as floats, so 30 of 120 gives 0.25. A Max_int of 0 gives infinity or NaN rather
        // than an exception.
        return (float)Current_int / Max_int * 1f;
    }

    /// <summary>
    /// 计算前景色长度
    /// </summary>
    /// <param name="fillers_Max_Width"></param>
    /// <returns></returns>
    public float Calculate_width(int fillers_Max_Width)
    {
        // A zero width returns 0 before any division, which leads init to hide Foreground_JC.
        if (fillers_Max_Width == 0)
        {
            Log.warn("填充物最大宽度是 0 ?!");
            return 0;
        }
        float tempNumber = (fillers_Max_Width) * Calculate_Percentage((int)Current_int);
        Log.warn("计算后的宽度    pic_width == " + tempNumber);
        return tempNumber;
    }

    /// <summary>
    /// 计算当前数量
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public float Calculate_the_current_value(float value)
    {
        // Inverse of Calculate_Percentage: a value of 0.5 with Max_int 120 gives 60.
        float tempInt = (float)Max_int * value;
        Log.warn("sssssss    Max_int == " + Max_int);
        Log.warn("sssssss    value == " + value);
        Log.warn("sssssss    tempInt == " + tempInt);
        return tempInt;
    }

    /// <summary>
    /// 设定深度XX2
    /// </summary>
    /// <param name="number"></param>
    public void set_Depth_two(int number)
    {
        Foreground_HD.depth += number;
        Foreground_JC.depth += number;
        frame_pic.depth += number;
    }
    /// <summary>
    /// 设置标题图
    /// </summary>
    /// <param name="pic_Name"></param>
    public void set_title_Pic(string pic_Name)
    {
        UtilPic.setUISprite(pic_Name, title_Pic);
    }
    /// <summary>
    /// 判定方向
    /// </summary>
    /// <param name="last_Time"></param>
    /// <param name="cuttent"></param>
    /// <returns></returns>
    public bool is_Left_Reght(float last_Time, float cuttent)
    {
        // 右
        if (last_Time - cuttent < 0)
        {
            // Returns false only when cuttent is greater than last_Time, which means a move to the
            // right; equal values count as left.
            return false;
        }
        else
        {
            // 左
            return true;
        }
    }

    /// <summary>
    /// 更新last_Data2到滑块的值
    /// </summary>
    public void update_last_Data2()
    {
        last_Data2 = this_Slider.value;
    }

    /// <summary>
    /// 根据value 设定数值
    /// </summary>
    public void set_secondary(int current)
    {
        //赋值第一位

        float tempNumer = Calculate_Percentage(current);
        // For example, current 60 with Max_int 120 sets the slider to 0.5, and the next line
        // records it as the last accepted position.
        this_Slider.value = tempNumer;

        update_last_Data2();
    }

    /// <summary>
    /// Last accepted slider position, returned whenever a proposed move is rejected.
    /// </summary>
    private float last_Data2;

    /// <summary>
    /// Must be set before is_jump_Event gets past its first check, because Button_coat is then
    /// dereferenced.
    /// </summary>
    public init_button_coat Button_coat
    {
        get
        {
            return button_coat;
        }

        set
        {
            button_coat = value;
        }
    }

    public float Max_int
    {
        get
        {
            return max_int;
        }

        set
        {
            max_int = value;
        }
    }

    public float Current_int
    {
        get
        {
            return current_int;
        }

        set
        {
            current_int = value;
        }
    }

    public float Foreground_JC_Take_Up_Proportion1
    {
        get
        {
            return Foreground_JC_Take_Up_Proportion;
        }

        set
        {
            Foreground_JC_Take_Up_Proportion = value;
        }
    }

    /// <summary>
    /// Returns the value the slider should take for the proposed value, and updates last_Data2 only
    /// when the move is accepted.
    /// </summary>
    public float is_jump_Event(float value)
    {
        /// 当点击点小于第一段的时候
        if (value < Foreground_JC_Take_Up_Proportion1)
        {
            return Foreground_JC_Take_Up_Proportion1;
        }
        /// 剩余点数为0，不能再加点
        if (Button_coat.Function_Layer_02.remaining_points == 0 && is_Left_Reght(last_Data2, value) == false)
        {
            // With zero remaining points, a move to the right snaps back to the last accepted
            // position, while moves to the left still continue.
            Log.warn("wwwwwwwwwwwwwwwwwwwwwsssssssssssssssssss   last_Data2 == " + last_Data2);
            return last_Data2;
        }


        // For example, a value of 0.6 with Max_int 120 gives 72, which is truncated to int before
        // set_Label_02 decides.
        float current_value = Calculate_the_current_value(value);

        //判定该区域能否用加点
        if (Button_coat.set_Label_02((int)current_value))
        {
            Log.warn(" %%%%%%%%%%%%%%%%%%%%%%%     value " + value);
            // Only accepted values move last_Data2 forward.
            last_Data2 = value;

            return value;
        }
        else
        {
            Log.warn("wwwwwwwwwwwwwwwwww      Click_value " + last_Data2);
            return last_Data2;
        }

    }

    /// <summary>
    /// Applies only the first-segment floor, with no point or Button_coat checks.
    /// </summary>
    public float is_jump_Event_02(float value)
    {
        /// 当点击点小于第一段的时候
        if (value < Foreground_JC_Take_Up_Proportion1)
        {
            return Foreground_JC_Take_Up_Proportion1;
        }
        return value;
    }
}
