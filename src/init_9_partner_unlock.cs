/*
 * Shows a window offering three unlock options for one partner, along with the player's silver.
 * init stores the partner, destroys any previous option units and creates three new ones from the
 * prefab. Each unit is initialised with the partner and its index 0 to 2, and the silver amount is
 * then read from GameVariable.Roler. Each unit receives this window and closes it through
 * exit_Button_BlackCall, which forwards to basis_Objd.close_partner_unlock.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class init_9_partner_unlock : MonoBehaviour
{
    /// <summary>
    /// 解锁伙伴单元预设体
    /// </summary>
    public GameObject partner_unlock_unit;
    /// <summary>
    /// 解锁伙伴单元列表
    /// </summary> 
    public UIGrid partner_unlock_unit_List;
    /// <summary>
    /// 解锁伙伴单元容器盒子
    /// </summary>
    public ArrayList partner_unlock_unit_Box;
    /// <summary>
    /// 金钱显示组件
    /// </summary>
    public GameObject Money_Show_Suite;
    /// <summary>
    /// 金钱显示组件插座
    /// </summary>
    public GameObject Money_Show_Suite_socket;
    /// <summary>
    /// 金钱显示组件客体
    /// </summary>
    private GameObject Money_Show_Suite_objd;
    /// <summary>
    /// 基础组件
    /// </summary>
    public init_9_Function_Layer_01 basis_Objd;
    /// <summary>
    /// 伙伴数据
    /// </summary>
    public RolePartner RolePartner_Data;

    /// <summary>
    /// 返回按钮
    /// </summary>
    private GameObject exitButton;
    private void Awake()
    {
        // The null check keeps a single exit button, anchored TopRight, on this window.
        if (exitButton == null)
        {
            exitButton = GameAuxiliary.addExitButton(this.gameObject, UIAnchor.Side.TopRight
                , true, new Vector2(0, 0), 64);
            // The exit button is given the method name as a string, so renaming
            // exit_Button_BlackCall breaks the link.
            exitButton.GetComponent<ExitButton>().setExitButtonBlack(this, "exit_Button_BlackCall");

        }
    }

    /// <summary>
    /// 初始化伙伴解锁窗口
    /// </summary>
    /// <param name="data"></param>
    public void init(RolePartner data)
    {
        // 恶意数据验证
        if (data == null)
        {
            // A null partner keeps the units and silver display from the previous call.
            WW.Log.warn("伙伴数据是无效的......");
            return;
        }
        // 伙伴数据赋值
        RolePartner_Data = data;
        // 创建伙伴解锁单元
        create_partner_unlock_unit();
        // 创建用户货币显示套件
        create_Money_Show_Suite();
    }

    /// <summary>
    /// 初始化伙伴解锁单元容器盒子
    /// </summary>
    public void init_partner_unlock_unit_Box()
    {
        // 如果盒子是空的
        if (partner_unlock_unit_Box == null)
        {
            // 创建盒子
            partner_unlock_unit_Box = new ArrayList();
            // A newly created pool has nothing to destroy.
            return;
        }
        // 遍历盒子
        foreach (GameObject item in partner_unlock_unit_Box)
        {
            // Units are destroyed rather than hidden because each one is rebuilt with new data;
            // Destroy takes effect at frame end, while Clear drops the references at once.
            Destroy(item);
        }
        // 清空盒子
        partner_unlock_unit_Box.Clear();
    }


    /// <summary>
    /// 创建伙伴解锁单元
    /// </summary>
    public void create_partner_unlock_unit()
    {
        // 初始化伙伴解锁单元容器盒子
        init_partner_unlock_unit_Box();
        // 创建伙伴解锁单元3个
        for (int i = 0; i < 3; i++)
        {
            // 根据预设体创建客体
            GameObject obj = NGUITools.AddChild(partner_unlock_unit_List.gameObject, partner_unlock_unit);
            // 设置客体名称
            obj.name = $"{i + 1000}";

            // 获取客体的脚本
            init_9_partner_unlock_unit script = obj.GetComponent<init_9_partner_unlock_unit>();
            // 组件化伙伴解锁窗口脚本
            script.partner_unlock = this;
            // 初始化伙伴解锁单元
            script.init(RolePartner_Data, i);
            // 将客体添加到盒子之中
            partner_unlock_unit_Box.Add(obj);
        }
    }
    /// <summary>
    /// 创建记体货币显示套件
    /// </summary>
    public void create_Money_Show_Suite()
    {
        // 检查金钱显示套件的客体是否是存在的
        if (Money_Show_Suite_objd == null)
        {
            // 不是存在的时候创建他
            Money_Show_Suite_objd = NGUITools.AddChild(Money_Show_Suite_socket, Money_Show_Suite);
        }
        // 设置金钱显示文本
        Money_Show_Suite_objd.GetComponent<init_Money_Show_Suite>().set_Money_Label(GameVariable.Roler.getCoin(coin_type.MoneySilver));
    }

    /// <summary>
    /// 离开按钮回调
    /// </summary>
    public void exit_Button_BlackCall()
    {
        // 关闭伙伴解锁窗口
        basis_Objd.close_partner_unlock();
    }
}
