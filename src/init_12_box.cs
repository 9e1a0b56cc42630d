/*
 * One box slot in a grid. Init first hides the labels and sprites, then branches on boxId, where
 * zero marks a box that is not initialised. Start calls init(0, 0), so a fresh slot shows none of
 * these fields until something else fills them.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 12x界面的单个box预制体控件
/// </summary>
public class init_12_box : MonoBehaviour
{


    public UILabel macthLevel,         //需要对战玩家的等级          
                   lockName,           //锁定宝箱的名称
                   lockTime,           //锁定时间
                   unlockTime;         //解锁时间

    public UISprite boxPic,            //宝箱图片
                    BGPic;             //宝箱后面的背景图片

    public UILabel moneyNum,           //宝箱货币数量
                   moneyName;          //宝箱货币名字

    public UISprite moneyPic;          //宝箱货币图片


    // Use this for initialization
    void Start()
    {
        init(0, 0);
    }

    // Update is called once per frame
    void Update()
    {

    }

    //框内宝箱
    public void init(int boxId, int macthlevel)
    {
        //先禁用所有控件

        initActiveFalse();

        // As written, both branches leave every hidden field hidden.
        if (boxId == 0) {
            //宝箱未初始化
             
        } else {
            //宝箱已初始化
            
        }
        

    }


    /// <summary>
    /// BGPic is not among the hidden controls, so the background behind the box stays visible.
    /// </summary>
    private void initActiveFalse()
    {

        NGUITools.SetActive(macthLevel.gameObject, false);
        NGUITools.SetActive(lockName.gameObject, false);
        NGUITools.SetActive(lockTime.gameObject, false);
        NGUITools.SetActive(unlockTime.gameObject, false);
        NGUITools.SetActive(boxPic.gameObject, false);
        NGUITools.SetActive(moneyNum.gameObject, false);
        NGUITools.SetActive(moneyName.gameObject, false);
        NGUITools.SetActive(moneyPic.gameObject, false);

    }
}
