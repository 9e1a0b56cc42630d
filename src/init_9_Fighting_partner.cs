/*
 * Partner screen with two tab strips made from one prefab: a horizontal pair of tabs for partners
 * and friends, and a vertical column of six class filters. Awake adds the exit button and
 * registers exit_Button_BlackCall by name as its callback. Start then calls init, which builds
 * both strips and initializes Function_Layer_01_Script. A class filter press reaches
 * pagint_Button_BlackCall_02, which forwards the index to initLeftData. The top strip's callback
 * only logs.
 */
using UnityEngine;
using WW;

public class init_9_Fighting_partner : MonoBehaviour
{
    public GameObject Paging_button_Suite_Socket;      //父物体

    public GameObject Paging_button_Suite_prototype;      //预制体

    private GameObject pagint_button_Suite_Objd; //预制体实例对象

    public GameObject Paging_button_Suite_Socket_02_Socket;      //第二组翻页按钮的父物体

    private GameObject Paging_button_Suite_02_Objd;  //第二组翻页按钮的对象实例

    public init_9_Function_Layer_01 Function_Layer_01_Script;   //功能1的管理脚本

    private GameObject exitButton; // 退出按钮
    void Awake()
    {
        if (this.exitButton == null)
        {
            this.exitButton = GameAuxiliary.addExitButton(base.gameObject, UIAnchor.Side.TopRight, true
                , new Vector2(-30, 0), 64);
            // The callback is looked up by its method name as a string, so renaming
            // exit_Button_BlackCall breaks the exit button.
            exitButton.GetComponent<ExitButton>().setExitButtonBlack(this, "exit_Button_BlackCall");//退出按钮回调函数
        }

    }
    
    void Start()
    {
        init();
    }

    void Update()
    {

    }

    public void init()
    {
        add_partner_friends();
        add_partner_type_button();
        //初始化功能层级1
        Function_Layer_01_Script.init();
    }

    /// <summary>
    /// Callback for the top strip. Both indexes currently only write to the log.
    /// </summary>
    public void paging_ButtonBlack(int button_Number)
    {
        if (button_Number == 0)
        {
            WW.Log.warn("战斗伙伴");
        }
        else if (button_Number == 1)
        {
            WW.Log.warn("我的好友");
        }
        else
        {
            WW.Log.warn("不能识别的按钮编号");
        }
    }

    /// <summary>
    /// Receives the filter index in the order of buttonName in add_partner_type_button, with 0 for
    /// "全", and passes it on unchanged.
    /// </summary>
    public void pagint_Button_BlackCall_02(int button_Number)
    {
        Function_Layer_01_Script.initLeftData(button_Number);
    }
    //退出按钮
    public void exit_Button_BlackCall()
    {
        SceneManagers.popScene();
        Destroy(this.gameObject);
    }

    //添加我的伙伴栏目选择按钮
    public void add_partner_friends()
    {
        // The strip is created once and reconfigured on later calls.
        if (pagint_button_Suite_Objd == null)
        {
            pagint_button_Suite_Objd = NGUITools.AddChild(Paging_button_Suite_Socket, Paging_button_Suite_prototype);
        }
        init_Paging_button_Suite script = pagint_button_Suite_Objd.GetComponent<init_Paging_button_Suite>();
        script.Basis_Function_Objd = gameObject;
        script.Work_Environment = Work_Environment_Enum.Fighting_partner;
        script.button_Number = 1;
        string[] buttonName = new string[2] { "战斗伙伴", "我的好友" };
        script.buttonName = buttonName;
        script.Initial_Active = 0;
        script.pic_width = 200;
        script.pic_height = 34;
        // A horizontal arrangement with two per line and 210-wide cells puts both tabs on one row.
        script.button_List.arrangement = UIGrid.Arrangement.Horizontal;
        script.button_List.cellWidth = 210;
        script.button_List.cellHeight = 100;
        script.button_List.maxPerLine = 2;
        script.button_List.sorting = UIGrid.Sorting.None;
        script.button_List.pivot = UIWidget.Pivot.TopLeft;

        script.init(paging_button_type.Horizontal, 24, UILabel.Overflow.ResizeFreely, 130, 24);
    }

    //添加职业选择按钮
    public void add_partner_type_button()
    {
        if (Paging_button_Suite_02_Objd == null)
        {
            Paging_button_Suite_02_Objd = NGUITools.AddChild(Paging_button_Suite_Socket_02_Socket, Paging_button_Suite_prototype);
        }
        init_Paging_button_Suite script = Paging_button_Suite_02_Objd.GetComponent<init_Paging_button_Suite>();
        script.Basis_Function_Objd = gameObject;
        script.Work_Environment = Work_Environment_Enum.Fighting_partner_type_choose;
        // Six buttons, one for each class filter name.
        script.button_Number = 6;
        string[] buttonName = new string[6] { "全", "物攻", "魔攻", "治疗", "辅助", "封印" };
        script.buttonName = buttonName;
        script.Initial_Active = 0;
        script.pic_width = 80;
        script.pic_height = 34;
        script.button_List.arrangement = UIGrid.Arrangement.Horizontal;
        script.button_List.cellWidth = 210;
        script.button_List.cellHeight = 80;
        // In a horizontal arrangement, maxPerLine 1 wraps after every cell, so the six filters
        // stack as a column 80 units apart.
        script.button_List.maxPerLine = 1;
        script.button_List.sorting = UIGrid.Sorting.None;
        script.button_List.pivot = UIWidget.Pivot.TopLeft;

        script.init(paging_button_type.vertical, 24, UILabel.Overflow.ResizeHeight, 10, 24);
    }
}
