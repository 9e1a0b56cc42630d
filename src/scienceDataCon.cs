/*
 * A material icon entry. init sets the count text to "x" plus the number, so 3 shows x3.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// 材料图标
/// </summary>

public class scienceDataCon : MonoBehaviour
{
    /// <summary>
    /// 材料的图片
    /// </summary>
    public Image scienceIcon;
    
    /// <summary>
    /// 材料的数量
    /// </summary>
    public Text scienceNum;

    private void Start()
    {
        
    }

    public void init(int id, int num)
    {
        Log.log("材料图标");
        scienceNum.text = "x" + num.ToString();
    }

    public void setInit()
    {
        scienceNum.text = "x!2";
    }
}
