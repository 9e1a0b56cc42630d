/*
 * Builds a row or column of paging buttons from one prefab under a UIGrid, keeps a single button
 * highlighted, and routes clicks to the feature object picked by Work_Environment. init needs
 * Work_Environment set and isUpdate true. It clears any buttons it created earlier, spawns
 * button_Number copies and configures each through init_State_keep_button. It then attaches an
 * init_Pagint_Button_Additional_Script whose callback is Unified_back_button. On a click,
 * Unified_back_button ignores the already-selected button, moves the highlight with
 * button_Switching_Logic, and passes the clicked button's index to the feature script on
 * Basis_Function_Objd.
 */
using UnityEngine;
using System.Collections;
using WW;
using LitJson;

public class init_Paging_button_Suite : MonoBehaviour
{
    /// <summary>
    /// 工作环境
    /// </summary>
    public Work_Environment_Enum Work_Environment = Work_Environment_Enum.No_Seting;
    /// <summary>
    /// 具体功能子类对象体
    /// </summary>
    public GameObject Basis_Function_Objd;
    /// <summary>
    /// 是否可以设定新的内容
    /// </summary>
    public bool isUpdate = true;
    /// <summary>
    /// Button容器 
    /// </summary>
    public UIGrid button_List;
    /// <summary>
    /// 功能按钮常体
    /// </summary>
    public GameObject State_keep_button;
    /// <summary>
    /// 记录创建的子物体
    /// </summary>
    ArrayList State_keep_button_Box;
    /// <summary>
    /// 初始化按钮数量
    /// </summary>
    public int button_Number;
    /// <summary>
    /// 每个按钮上的文字
    /// </summary>
    public string[] buttonName;

    /// <summary>
    /// 初始化的选择位置
    /// </summary>
    public int Initial_Active;

    /// <summary>
    /// 分页按钮的宽
    /// </summary>
    public int pic_width;
    /// <summary>
    /// 分页按钮的高
    /// </summary>
    public int pic_height = 1;
    
    /// <summary>
    /// 当前选中的按钮对象
    /// </summary>
    GameObject Select_button;
    /// <summary>
    /// 分泌按钮类型
    /// </summary>
    public paging_button_type button_show_type;
	/// <summary>
	/// 初始化分页按钮
	/// </summary>  	
	public void init(paging_button_type button_show_type, int number = 24, UILabel.Overflow Overflow_type = UILabel.Overflow.ResizeHeight, int width = 60, int height = 24)
    {
        // Without an environment, Unified_back_button would have nowhere to send clicks, so init
        // stops before creating anything.
        if (Work_Environment == Work_Environment_Enum.No_Seting)
        {
            Log.warn("没有设置工作环境,初始化终止+++++++++++++++++++++++++");
            return;
        }
        // isUpdate is set to false at the end of init, so later init calls are skipped until
        // something sets it back to true.
        if(isUpdate == false)
        {
            Log.warn("初始化为关闭状态+++++++++++++++++++++++++");
            return;
        }
        //初始化要放置状态保持按钮的容器
        init_State_keep_button_Box();
        // buttonName must hold at least button_Number entries, because buttonName[i] is read for
        // each index.
        for (int i = 0; i < button_Number; i++)
        {
            GameObject NewButton = NGUITools.AddChild(button_List.gameObject, State_keep_button);
            // Each button is named from its index, so index 2 becomes "1002".
            NewButton.name = (1000 + i).ToString();
            State_keep_button_Box.Add(NewButton);
            init_State_keep_button Carrier_init_State_keep_button = NewButton.GetComponent<init_State_keep_button>();
            Carrier_init_State_keep_button.set_Label_attribute(number, Overflow_type, width, height);
            Carrier_init_State_keep_button.button_type = button_show_type;
            Carrier_init_State_keep_button.set_button_pic_yes("ce_fenye_2");
            Carrier_init_State_keep_button.set_button_pic_No("ce_fenye_1");
            // pic_width and pic_height are always passed as width then height; for a vertical
            // button_show_type the receiving setters swap them.
            Carrier_init_State_keep_button.set_button_pic_No_Size(pic_width, pic_height);
            Carrier_init_State_keep_button.set_button_pic_yes_Size(pic_width, pic_height);
            Carrier_init_State_keep_button.set_BoxCollider_Size(pic_width, pic_height);
            Carrier_init_State_keep_button.set_button_label(buttonName[i]);
            // Identification_number stores the loop index, and this index is the value the feature
            // script receives on click.
            init_Pagint_Button_Additional_Script Carrier_init_Pagint_Button_Additional_Script = NewButton.AddComponent<init_Pagint_Button_Additional_Script>();
            Carrier_init_Pagint_Button_Additional_Script.Identification_number = i;
            Carrier_init_Pagint_Button_Additional_Script.button_Black = Unified_back_button;
            // Clears the prefab's own onClick handlers and installs the relay, so a click on the
            // button reaches Unified_back_button.
            Carrier_init_Pagint_Button_Additional_Script.change_button_BlackCall();
            // If Initial_Active matches no index, for example -1 or a value of button_Number or
            // more, every button starts unselected.
            if(Initial_Active == Carrier_init_Pagint_Button_Additional_Script.Identification_number)
            {
                Carrier_init_State_keep_button.set_selected_state(true);
                Select_button = Carrier_init_State_keep_button.gameObject;
            }else
            {
                Carrier_init_State_keep_button.set_selected_state(false);
            }
        }
        // Asks the UIGrid to lay out the newly added children.
        button_List.repositionNow = true;
        isUpdate = false;
    }
    /// <summary>
    /// 统一返回处理回调
    /// </summary>
    /// <param name="button_type"></param>
    public void Unified_back_button(int button_type, GameObject button_Objd)
    {
        // Each case follows the same order: return on a repeat click, move the highlight, then
        // notify the target. Only the target component and its method differ.
        // Fighting_partner_type_choose calls a second method on the same init_9_Fighting_partner
        // component.
        switch (Work_Environment)
        {
            case Work_Environment_Enum.Backpack:
                // 如果选中按钮
                if (Select_button == button_Objd)
                {
                    // A click on the current selection returns here, so the feature script is not
                    // called again for the same page.
                    return;
                }
                //按钮切换逻辑
                button_Switching_Logic(button_Objd);
                //从标记上获得 Identification_number
                init_Pagint_Button_Additional_Script carries_00 = button_Objd.GetComponent<init_Pagint_Button_Additional_Script>();
                // Basis_Function_Objd must carry an init_7_Backpack component in this environment,
                // because the GetComponent result is used directly.
                Basis_Function_Objd.GetComponent<init_7_Backpack>().paging_ButtonBlack(carries_00.Identification_number);
                break;
            case Work_Environment_Enum.Character_state:
                if (Select_button == button_Objd)
                {
                    return;
                }
                //按钮切换逻辑
                button_Switching_Logic(button_Objd);
                //从标记上获得 Identification_number
                init_Pagint_Button_Additional_Script carries_01 = button_Objd.GetComponent<init_Pagint_Button_Additional_Script>();
                Basis_Function_Objd.GetComponent<init_8_Use_State_Layer>().paging_ButtonBlack(carries_01.Identification_number);
                break;
            case Work_Environment_Enum.Fighting_partner:
                if (Select_button == button_Objd)
                {
                    return;
                }
                //按钮切换逻辑
                button_Switching_Logic(button_Objd);
                init_Pagint_Button_Additional_Script carries_02 = button_Objd.GetComponent<init_Pagint_Button_Additional_Script>();
                Basis_Function_Objd.GetComponent<init_9_Fighting_partner>().paging_ButtonBlack(carries_02.Identification_number);
                break;
            case Work_Environment_Enum.Fighting_partner_type_choose:
                if (Select_button == button_Objd)
                {
                    return;
                }
                //按钮切换逻辑
                button_Switching_Logic(button_Objd);
                init_Pagint_Button_Additional_Script carries_03 = button_Objd.GetComponent<init_Pagint_Button_Additional_Script>();
                Basis_Function_Objd.GetComponent<init_9_Fighting_partner>().pagint_Button_BlackCall_02(carries_03.Identification_number);
                break;
            default:
                // For an unhandled environment neither the highlight nor Select_button changes.
                Log.warn("尚未处理的工作环境");
                break;
        }
    }
    /// <summary>
    /// 初始化状态保持按钮容器
    /// </summary>

    public void init_State_keep_button_Box()
    {
        // On the first call the list is created. On later calls every previously spawned button is
        // destroyed and the list is emptied, so a rebuild does not leave old buttons in the grid.
        if (State_keep_button_Box == null)
        {
            State_keep_button_Box = new ArrayList();
        }
        else
        {
            foreach (GameObject i in State_keep_button_Box)
            {
                // Unity's Destroy removes the object at the end of the frame, not immediately.
                Destroy(i);
            }
            State_keep_button_Box.Clear();
        }

    }
    /// <summary>
    /// 按钮切换逻辑
    /// </summary>
    /// <param name="button_Objd"></param>
    public void button_Switching_Logic(GameObject button_Objd)
    {
        // Select_button is null when no button matched Initial_Active, so the first switch has no
        // previous highlight to clear.
        button_Objd.GetComponent<init_State_keep_button>().set_selected_state(true);
        if (Select_button != null)
        {
            Select_button.GetComponent<init_State_keep_button>().set_selected_state(false);
        }
        Select_button = button_Objd;
    }
}
