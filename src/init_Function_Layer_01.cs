using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WW;

/// <summary>
/// Attribute layer of the status screen: the basic and senior tab buttons, the experience bar, and
/// the character model.
/// </summary>
public class init_Function_Layer_01 : MonoBehaviour
 
{
    public GameObject Function_Layer_01;

    public UILabel Label_use_Name;   //人物  姓名

    public UILabel Label_use_Lv;     //人物  等级

    public GameObject Label_Grid;    //人物属性的第一个层级容器 

    public GameObject progress_bar_cell; //经验 生命值 法术值 进度条 预制体

    public UIGrid meter_List;            //进度条 容器

    public List<GameObject> progress_bar_Box;       //进度条 容器

    private ArrayList basicUILabel = new ArrayList();     //附标 变量 容器
    private ArrayList seniorUILabel = new ArrayList();    //附标 变量 容器

    public GameObject EXP_meter_socket;     //经验 进度条 父物体
    public UILabel EXP_Label;               //经验 进度条 属性数据
    private GameObject EXP_meter_bar;       //经验 进度条

    public GameObject State_Switch_Button_cell;     //基础 高级 状态按钮 预制体

    public GameObject State_Switch_Button_list;     //基础 高级 状态按钮 父物体

    public List<GameObject> State_Switch_Button_Box;    //基础 高级 状态按钮 容器
    private GameObject selected_button;                  //被选中的 基础 高级 状态按钮

    //层级管理
    public GameObject basis_Layer;         //基础 层级
    public GameObject senior_Layer;         //高级 层级

    public GameObject modelRoot;
    private GameObject GobLabel_use_Sever;   //  服务器  所在数据
    private GameObject GobLabel_use_Id;   //  ID   所在数据

    public GameObject itModel;


    public void init()
    {
        // Order matters: add_basis_And_senior_button selects the basic tab, which sets the
        // visibility of the two layers.
        add_Hp_or_Mp_progress_bar();
        add_basis_And_senior_button();
        add_EXP_meter();
        // The experience text is filled from character data.
        set_EXP_Label(GameVariable.Roler.getCoin(coin_type.MoneyRoleExp));
        set_basis_UILabel();
        set_senior_UILabel();
        set_Name_Lv_SeverID();

        showModel();
    }

    public void add_Hp_or_Mp_progress_bar()
    {
    }

    //添加 基础 高级 状态按钮
    public void add_basis_And_senior_button()
    {
        // Old tab buttons are destroyed so that running init again does not duplicate them.
        if (State_Switch_Button_Box == null)
        {
            State_Switch_Button_Box = new List<GameObject>();
        }
        else
        {
            foreach (GameObject obj in State_Switch_Button_Box)
            {
                Destroy(obj);
            }
            State_Switch_Button_Box.Clear();
        }

        string[] cell_strs = new string[2] { "基础", "高级" };

        for (int i = 0; i < cell_strs.Length; i++)
        {
            GameObject A_clone = NGUITools.AddChild(State_Switch_Button_list, State_Switch_Button_cell);
            A_clone.name = (1000 + i).ToString();
            init_State_Switch_Button_Sprite A_script = A_clone.GetComponent<init_State_Switch_Button_Sprite>();
            A_script.set_Frame_Pic("anniu_2", 2);
            A_script.set_State_Pic("anniu_1", 3);
            A_script.set_content_Label(cell_strs[i]);
            if (i == 0)
            {
                A_script.this_button_BlackCall = basis_button_BlackCall;
                // The basic tab is selected as soon as it is created, and selected_button is set
                // before the senior button exists.
                basis_button_BlackCall(A_clone);
            }
            else if (i == 1)
            {
                A_script.this_button_BlackCall = senior_button_BlackCall;
            }
            A_script.set_button_OnClick_This();
            State_Switch_Button_Box.Add(A_clone);
        }

        State_Switch_Button_list.GetComponent<UIGrid>().repositionNow = true;

    }

    /// <summary>
    /// Each call adds an experience bar under EXP_meter_socket and removes the earlier
    /// one.
    /// </summary>
    public void add_EXP_meter()
    {
        if (EXP_meter_bar != null)
        {
            Destroy(EXP_meter_bar);
        }
        EXP_meter_bar = NGUITools.AddChild(EXP_meter_socket, progress_bar_cell);
        init_progress_bar A_script = EXP_meter_bar.GetComponent<init_progress_bar>();
        A_script.set_frame_pic("zjm_1_3");
        A_script.set_frame_pic_Size(300, 40);
        A_script.set_fillers_pic("zjm_1_2");
        A_script.set_fillers_pic_height(292, 32);

        A_script.set_project_Label("经验", 25, true);
        A_script.set_project_Pic("zjm_1_1", false);
        A_script.set_Depth(3);

        int now = GameVariable.Roler.getCoin(coin_type.MoneyRoleExp);
        // The maximum is always 0, so the label reads as current/0.
        int max = 0;
        string _label = now.ToString() + "/" + max;
        A_script.set_label_Up(_label, 22, true);
    }

    //基础 状态按钮的回调方法
    public void basis_button_BlackCall(GameObject objd)
    {
        // Highlights the new button first and then clears the previous one. If the same button is
        // pressed again, it stays highlighted.
        objd.GetComponent<init_State_Switch_Button_Sprite>().set_button_State(true);
        if (selected_button != null && selected_button != objd)
        {
            selected_button.GetComponent<init_State_Switch_Button_Sprite>().set_button_State(false);
        }
        this.selected_button = objd;

        NGUITools.SetActive(basis_Layer, true);
        NGUITools.SetActive(senior_Layer, false);
    }

    //高级 状态按钮的回调方法
    public void senior_button_BlackCall(GameObject objd)
    {
        WW.Log.warn("高级按钮回调事件");
        objd.GetComponent<init_State_Switch_Button_Sprite>().set_button_State(true);
        if (selected_button != null && selected_button != objd)
        {
            selected_button.GetComponent<init_State_Switch_Button_Sprite>().set_button_State(false);
        }
        this.selected_button = objd;

        NGUITools.SetActive(basis_Layer, false);
        NGUITools.SetActive(senior_Layer, true);
    }

    public void set_EXP_Label(int number)
    {
        // The [-] closes the NGUI color tag opened by getColorsLabelString.
        this.EXP_Label.text = "当前盈福经验 : " + Util_string_color.getColorsLabelString(Color_TYPE.Green)
            + number.ToString() + "[-]";
    }
    //设置基础左侧 基础数据
    public void set_basis_UILabel()
    {
    }
    //设置基础左侧 高级数据
    public void set_senior_UILabel()
    {

    }

    //设置 中间部分  人物 等级 ID 服务器
    public void set_Name_Lv_SeverID()
    {

    }
    public void showModel()
    {
        Log.log(itModel);
        if (itModel != null)
        {
            Destroy(itModel);
        }
    }
}
