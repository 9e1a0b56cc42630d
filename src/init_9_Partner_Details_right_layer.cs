/*
 * Fills the right side of a partner detail panel: attribute rows, eight equipment slots and the
 * join-squad button. init stores the partner and then runs the three fillers in order. Rows and
 * slots come from pooled ArrayLists that are first all hidden, then reactivated or extended up to
 * the count needed, so repeat calls reuse earlier objects. The button is shown only when the
 * partner's InfoID is absent from basis_Objd.Enable_squad_ID_box. Its callback writes that InfoID
 * into the first zero slot of the same array before closing the panel and sending the request.
 */
using System; 
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
public class init_9_Partner_Details_right_layer : MonoBehaviour
{
    /// <summary>
    /// 属性显示预设体
    /// </summary>
    public GameObject attribute_show;
    /// <summary>
    /// 属性列表
    /// </summary>
    public UIGrid attribute_show_list;
    /// <summary>
    /// 属性盒子
    /// </summary>
    public ArrayList attribute_show_box;
    /// <summary>
    /// 装备图标 
    /// </summary>
    public GameObject iconGoods;
    /// <summary>
    /// 装备图标列表
    /// </summary>
    public UIGrid goods_List;
    /// <summary>
    /// 装备图标盒子
    /// </summary>
    public ArrayList goods_Box;

    /// <summary>
    /// 组建基础对象
    /// </summary>
    public init_9_Function_Layer_01 basis_Objd;
    /// <summary>
    /// 主面板
    /// </summary>
    public init_9_Partner_Details Main_PD;
    /// <summary>
    /// 伙伴数据
    /// </summary>
    public RolePartner RolePartner_Data;

    /// <summary>
    /// 上阵伙伴按钮插座
    /// </summary>
    public GameObject button_socket_01;
    /// <summary>
    ///上阵伙伴按钮
    /// </summary>
    public GameObject join_squad_button;
    /// <summary>
    /// 上阵伙伴按钮客体
    /// </summary>
    public GameObject join_squad_button_objd;

    /// <summary>
    /// 这个属性列表是不是存在
    /// </summary>
    private List<ATTRIBUTE> ATTRIBUTE_List;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// 组建初始化
    /// </summary>
    /// <param name="data">伙伴数据类</param>
    public void init(RolePartner data)
    {
        // 恶意数据验证
        if (data == null)
        {
            // A null partner leaves the previous data and every displayed row untouched.
            WW.Log.warn("伙伴数据是无效的");
            return;
        }
        // 属性列表是否需要了创建
        if (ATTRIBUTE_List == null)
        {
            // Built once on the first call and kept for later calls; row i of the panel shows
            // entry i, in this order.
            ATTRIBUTE_List = new List<ATTRIBUTE>();
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_HP_Max);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_HP_Add);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Phy_Att);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Phy_Def);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Mag_Att);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Mag_Def);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Skill_Stop);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Mag_Def);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Speed);
            ATTRIBUTE_List.Add(ATTRIBUTE.UserAttType_Skill_Dis);
        }
        // 伙伴数据赋值
        RolePartner_Data = data;
        // 初始化属性显示
        init_attribute_show();
        // 初始化装备图标
        init_iconGoods();
        // 上阵按钮初始化
        join_squad_butto();
    }

    /// <summary>
    /// 初始化属性显示
    /// </summary>
    public void init_attribute_show()
    {
        // Hides every pooled row first, so rows beyond the list count stay hidden.
        init_attribute_show_box();
        // The partner's level is the role's, as the left layer shows it.
        Dictionary<ATTRIBUTE, float> att = RolePartner_Data.getAtt(GameVariable.Roler.Data.Level);
        for (int i = 0; i < ATTRIBUTE_List.Count; i++)
        {
            GameObject gm = null;
            // Reuses an existing row when the pool already has one at this index; otherwise
            // instantiates the prefab under the grid and adds it to the pool.
            if (i < attribute_show_box.Count)
            {
                gm = attribute_show_box[i] as GameObject;
            }
            else
            {
                gm = NGUITools.AddChild(attribute_show_list.gameObject, attribute_show);
                attribute_show_box.Add(gm);
            }
            NGUITools.SetActive(gm, true);
            init_9_attribute_show show = gm.GetComponent<init_9_attribute_show>();
            show.set_Name(UtilLabel.get_Property_type_words(ATTRIBUTE_List[i]));
            // Every entry of the list must be a key of the dictionary returned by getAtt, because
            // the indexer throws KeyNotFoundException on a missing key.
            show.set_value(att[ATTRIBUTE_List[i]].ToString());
        }
        // Asks the grid to lay out the rows again after children were activated or added.
        attribute_show_list.repositionNow = true;
    }

    /// <summary>
    /// 初始化装备图标
    /// </summary>
    public void init_iconGoods()
    {
        init_goods_Box();
        // Always shows eight slots, whatever the partner data.
        for (int i = 0; i < 8; i++)
        {
            GameObject gm = null;
            if (i < goods_Box.Count)
            {
                gm = goods_Box[i] as GameObject;
            }
            else
            {
                gm = NGUITools.AddChild(goods_List.gameObject, iconGoods);
                goods_Box.Add(gm);
            }
            NGUITools.SetActive(gm, true);
            // Slots are named 5000 to 5007 from their index.
            gm.name = $"{i + 5000}";
            goods_List.repositionNow = true;
        }
    }

    /// <summary>
    /// 设置上阵按钮
    /// </summary>
    public void join_squad_butto()
    {
        // 如果可用ID容器非空
        if (basis_Objd.Enable_squad_ID_box != null)
        {
            // Reached only when the box is non-null; with a null box the button keeps its previous
            // active state.
            WW.Log.warn($"+++++++++++++++++++++++++++++++");
            // 遍历ID容器
            for (int i = 0; i < basis_Objd.Enable_squad_ID_box.Length; i++)
            {
                // 如果找到当前伙伴ID
                if (RolePartner_Data.Itinfo_partner.InfoID == basis_Objd.Enable_squad_ID_box[i])
                {
                    // 关闭按钮
                    NGUITools.SetActive(join_squad_button_objd, false);
                    // 函数退出
                    return;
                }
            }
            // 没有找到这个的伙伴ID，打开按钮
            NGUITools.SetActive(join_squad_button_objd, true);
        }
    }
    /// <summary>
    /// 上阵按钮回调方法
    /// </summary>
    public void join_squad_butto_BlackCall()
    {
        WW.Log.warn($"上阵按钮回调方法");
        // Scans the slots from index 0, where a value of 0 marks an empty slot. Example: box {12,
        // 0, 0} and partner 34 puts 34 in slot 1 and sends the request with index 1.
        for (int i = 0; i < basis_Objd.Enable_squad_ID_box.Length; i++)
        {
            int ID = basis_Objd.Enable_squad_ID_box[i];
            // 找到一个空位立刻退出
            if(ID == 0)
            {
                // 设置当前伙伴ID
                basis_Objd.Enable_squad_ID_box[i] = RolePartner_Data.Itinfo_partner.InfoID;
                // 离开伙伴详情界面
                Main_PD.exit_Button_BlickCall();
                // 增加已经派遣阵容
                basis_Objd.add_formation_windows();
                // 使用伙伴网络请求
                basis_Objd.user_usePartner_Net(
                    RolePartner_Data.Itinfo_partner.InfoID
                    , basis_Objd.enable_squad_number
                    , i);
                // The id is already written into the array before the exit and the request;
                // returning here skips the full-squad warning.
                return;
            }
            // 否则确认没有找到空位,提示当前阵容已经存在这个伙伴
            else if (ID == RolePartner_Data.Itinfo_partner.InfoID)
            {
                // A slot already holding this partner only logs; the scan goes on to later slots.
                WW.Log.warn($"这个伙伴已经在这个阵容中了..............................");
            }
        }
        // Reached only when no slot held 0.
        WW.Log.warn($"这个阵容已经满了..............................");
    }



    public void init_goods_Box()
    {
        if (goods_Box == null)
        {
            goods_Box = new ArrayList();
            // On the first call the new pool is empty, so there is nothing to hide.
            return;
        }
        foreach (GameObject item in goods_Box)
        {
            NGUITools.SetActive(item, false);
        }
    }

    public void init_attribute_show_box()
    {
        if (attribute_show_box == null)
        {
            attribute_show_box = new ArrayList();
        }
        // Objects are deactivated, not destroyed, so init_attribute_show can reactivate them.
        foreach (GameObject item in attribute_show_box)
        {
            NGUITools.SetActive(item, false);
        }
    }
}
