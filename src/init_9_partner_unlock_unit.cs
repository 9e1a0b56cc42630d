/*
 * Shows one unlock option of a partner: a duration label, and a price read from the partner's
 * UnlockSilver entry at this option's index. On click it sends user.buyPartner with the player's
 * id, the partner's InfoID and a day count, and a successful reply closes the owning unlock
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class init_9_partner_unlock_unit : MonoBehaviour
{
    /// <summary>
    /// 档位的文本
    /// </summary>
    public UILabel gear_label;
    /// <summary>
    /// 模型插座
    /// </summary>
    public GameObject model_socket;
    /// <summary>
    /// 金钱显示组件插座
    /// </summary>
    public GameObject Money_Show_Suite_socket;
    /// <summary>
    /// 金钱显示组件
    /// </summary>
    public GameObject Money_Show_Suite;
    /// <summary>
    /// 金钱显示组件客体
    /// </summary>
    private GameObject Money_Show_Suite_objd;


    /// <summary>
    /// 伙伴数据
    /// </summary>
    public RolePartner RolePartner_Data;
    /// <summary>
    /// 购买伙伴金钱数据
    /// </summary>
    public TypeValue unlockSilver;
    /// <summary>
    /// 档位的序号
    /// </summary>
    public int gear_label_count = -1;

    /// <summary>
    /// 伙伴解锁窗口预制体
    /// </summary>
    public init_9_partner_unlock partner_unlock;
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// count must be a valid index into Itinfo_partner.UnlockSilver; the owning window passes 0, 1
    /// and 2.
    /// </summary>
    public void init(RolePartner data, int count)
    {
        // 恶意数据验证
        if (data == null)
        {
            WW.Log.warn("伙伴数据是无效的......");
            return;
        }
        // 伙伴数据赋值
        RolePartner_Data = data;
        // 当前档位标签的序号
        gear_label_count = count;
        // 当前伙伴金钱数据
        unlockSilver = RolePartner_Data.Itinfo_partner.UnlockSilver[gear_label_count];
        // 设置伙伴文本标签
        set_gear_label();
        // 设置 用户货币的标签套件
        set_Money_Show_Suite();
    }
    /// <summary>
    /// 设置伙伴文本标签
    /// </summary>
    public void set_gear_label()
    {
        // The label comes from the entry's Type: 7 and 30 are day counts and 0 means permanent.
        // Any other Type leaves the text as it was.
        if (unlockSilver.Type == 7)
        {
            gear_label.text = "7天";
        }
        else if (unlockSilver.Type == 30)
        {
            gear_label.text = "30天";
        }
        else if (unlockSilver.Type == 0)
        {
            gear_label.text = "永久";
        }
    }

    /// <summary>
    /// 创建伙伴金币单元
    /// </summary>
    public void set_Money_Show_Suite()
    {
        // 检查一下 记体货币显示套件的客体是否是存在的
        if (Money_Show_Suite_objd == null)
        {
            // 不是存在的时候创建他
            Money_Show_Suite_objd = NGUITools.AddChild(Money_Show_Suite_socket, Money_Show_Suite);
        }
        // 组件化
        init_Money_Show_Suite init_Money_Show_Suite = Money_Show_Suite_objd.GetComponent<init_Money_Show_Suite>();
        // 设置该按钮为不可点击
        init_Money_Show_Suite.set_this_Button_is_Show(false);

        // 设置金钱文本标签
        init_Money_Show_Suite.set_Money_Label((int)unlockSilver.Value);
    }

    /// <summary>
    /// 按钮回调通知
    /// </summary>
    public void this_button_BlackCall()
    {
        WW.Log.warn($"自身按钮事件");

        // 使用玩家对象容器
        JsonCommand jsonCommand = new JsonCommand($"user.buyPartner");
        // The day count comes from the index, not from unlockSilver.Type: get_time_string(count +
        // 1) maps index 0 to 7, 1 to 30 and 2 to 0.
        jsonCommand.appendParam("userId", GameVariable.getPlayer().UserID).appendParam("infoId", RolePartner_Data.Itinfo_partner.InfoID)
            .appendParam("time", get_time_string(gear_label_count + 1));
        // buyPartner_Net_Ok handles the reply, returning true on success and false otherwise.
        GameAuxiliary.sendDataWait(jsonCommand, buyPartner_Net_Ok);
    }
    /// <summary>
    /// 购买伙伴网络请求事件
    /// </summary>
    /// <param name="data"></param>
    public bool buyPartner_Net_Ok(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // 关闭伙伴解锁面板
            partner_unlock.exit_Button_BlackCall();
            // Success closes the whole unlock window through its owner, not just this unit.
            return true;
        }
        else
        {
            WW.Log.log("伙伴购买失败......");
            return false;
        }
    }

    /// <summary>
    /// Maps 1, 2 and 3 to 7, 30 and 0 days; any other input logs a warning and returns -1.
    /// </summary>
    public int get_time_string(int count)
    {
        int rr = -1;
        // 根据档位的序号设置购买的天数
        switch (count)
        {
            case 1:
                rr = 7;
                break;
            case 2:
                rr = 30;
                break;
            case 3:
                rr = 0;
                break;
            default:
                WW.Log.warn($"不能处理的");
                break;
        }
        return rr;
    }
}
