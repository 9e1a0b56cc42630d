/*
 * Renders one rune property line into two NGUI labels, or blanks both.
 */
using UnityEngine;

public class propertyItemCon : MonoBehaviour
{
    public UILabel label_name;//符文属性名称
    public UILabel label_value;//符文属性数值

    /// <summary>
    /// 符文属性标签设置
    /// </summary>
    /// <param name="labels">
    /// 标签
    /// </param>
    /// <param name="label_nums">
    /// 图标数值
    /// </param>
    /// <param name="runetype">
    /// 符文属性类型
    /// </param>
    /// <param name="istrue">
    /// 是否显示
    /// </param>
    public void SetValue(string labels, float label_nums,float runetype, bool istrue = false,int runepropertId=1,bool ischange=false) {
        if (istrue) {
            if (ischange) {
                string str = "";
                if ((int)runetype > 100)
                {
                    str = label_nums + "%";
                }
                else
                {
                    str = label_nums.ToString();
                }
                label_name.text = "[FFFFFFFF]"+labels + "[-]   [00FF00FF]+" + str+"[-]";
                return;
            }
            string labelss = "";
            if ((int)runetype > 100)
            {
                labelss = label_nums + "%";
            }
            else {
                labelss = label_nums.ToString();
            }
            label_value.text = "+" + labelss;
            label_name.text = labels.ToString();
            label_value.color = WW.GameColor.getColor(WW.colorType.Blue);
        }
        else {
            label_name.text = "";
            label_value.text = "";
        }
    }
}
