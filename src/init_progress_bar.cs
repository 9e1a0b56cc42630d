using UnityEngine;
using WW;

/// <summary>
/// 经验条接口类
/// </summary>
public class init_progress_bar : MonoBehaviour
{
    /// <summary>
    /// 底框架
    /// </summary>
    public UISprite frame_pic;
    /// <summary>
    /// 充当移动色块的图
    /// </summary>
    public UISprite fillers_pic;
    /// <summary>
    /// 最上面的文字
    /// </summary>
    public UILabel label_Up;
    /// <summary>
    /// 项目标签
    /// </summary>
    public UILabel project_Label;
    /// <summary>
    /// 项目图片
    /// </summary>
    public UISprite project_Pic;
    public UISlider slider;

    /// <summary>
    /// 设置框架图
    /// </summary>
    /// <param name="pic_name"></param>
    public void set_frame_pic(string pic_name)
    {
        UtilPic.setUISprite(pic_name, frame_pic);
    }
    /// <summary>
    /// 设定框架大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void set_frame_pic_Size(int width, int height)
    {
        frame_pic.width = width;
        frame_pic.height = height;
    }
    /// <summary>
    /// 设置填充物图
    /// </summary>
    /// <param name="pic_name"></param>
    public void set_fillers_pic(string pic_name)
    {
        UtilPic.setUISprite(pic_name, fillers_pic);
    }

    /// <summary>
    /// 设定充填物宽度
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void set_fillers_pic_height(int width, int height)
    {
        fillers_pic.width = width;
        fillers_pic.height = height;
        // The x position of -146 is fixed and does not follow the width passed in.
        fillers_pic.transform.localPosition = new Vector3(-146,0,0);
    }
    /// <summary>
    /// 设定向上的文字
    /// </summary>
    /// <param name="content"></param>
    /// <param name="Font_Size"></param>
    public void set_label_Up(string content, int Font_Size, bool isClose = true)
    {
        // When false, the label is hidden instead of given text, and nothing here shows it again.
        if (isClose)
        {
            label_Up.text = content;
            label_Up.fontSize = Font_Size;
        }
        else
        {
            NGUITools.SetActive(label_Up.gameObject, false);
        }
    }
    /// <summary>
    /// 设定项目标签
    /// </summary>
    /// <param name="content"></param>
    /// <param name="Font_Size"></param>
    public void set_project_Label(string content, int Font_Size, bool isClose = true)
    {
        if (isClose)
        {
            project_Label.text = content;
            project_Label.fontSize = Font_Size;
        }
        else
        {
            NGUITools.SetActive(project_Label.gameObject, false);
        }
    }
    /// <summary>
    /// 设定项目图标
    /// </summary>
    /// <param name="pic_name"></param>
    public void set_project_Pic(string pic_name, bool isClose)
    {
        if (project_Pic != null)
        {
            if (isClose)
            {
                NGUITools.SetActive(project_Pic.gameObject, true);
                //设置图片
                UtilPic.setUISprite(pic_name, project_Pic);
            }
            else
            {
                NGUITools.SetActive(project_Pic.gameObject, false);
            }
        }
    }

    public void set_slider(int current, int Max)
    {
        // A zero Max leaves the bar empty instead of dividing by zero; for example, current 30
        // with Max 120 gives 0.25.
        if (Max == 0)
        {
            slider.value = 0;
            return;
        }
        float tempNumber = (float)current / Max * 1f;
        slider.value = tempNumber;
    }
    /// <summary>
    /// 设定深度
    /// </summary>
    /// <param name="number"></param>
    public void set_Depth(int number)
    {
        // Adds to the current depths rather than setting them; project_Pic is used with no null
        // check here, unlike in set_project_Pic.
        frame_pic.depth += number;
        fillers_pic.depth += number;
        label_Up.depth += number;
        project_Label.depth += number;
        project_Pic.depth += number;
    }
}
