/*
 * Character state screen with a two-tab vertical strip that switches between an attribute layer
 * and a point allocation layer. Start calls init. init adds the exit button once, builds or reuses
 * the tab strip, and initializes each layer script it finds on its object. It then selects tab 0,
 * so the attribute layer is shown and the points layer is hidden.
 */
using UnityEngine;
using WW;

public class init_8_Use_State_Layer : MonoBehaviour
{

    public GameObject Paging_button_suite_Socket;       //父物体

    public GameObject Paging_button_suite;              //预制体

    private GameObject Paging_button_suite_objd;        //预制体实例对象

    public GameObject Function_Layer_01;       //功能之一的管理类对象 公共基础属性

    public GameObject Function_Layer_02;       //功能之一的管理类对象 加点

    private GameObject exitButton;

    // Use this for initialization
    void Start()
    {
        init();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        // Prevents a second exit button when init runs again.
        if (this.exitButton == null)
        {
            this.exitButton = GameAuxiliary.addExitButton(base.gameObject, UIAnchor.Side.TopRight, true
                , new Vector2(-30, 0), 64);
        }
        init_Paging();
        init_Function_Layer_01 PScript = Function_Layer_01.GetComponent<init_Function_Layer_01>();
        // If the component is missing, the layer is not initialized but paging_ButtonBlack still
        // shows or hides it.
        if (PScript != null)
        {
            PScript.init();
        }

        init_Function_Layer_02 FScript = Function_Layer_02.GetComponent<init_Function_Layer_02>();
        if (FScript != null)
        {
            FScript.init();
        }

        //执行回调
        paging_ButtonBlack(0);
    }

    //退出按钮
    public void exit_button_BlakcCall()
    {
        SceneManagers.popScene();
        Destroy(this.gameObject);
    }

    //翻页按钮
    public void init_Paging()
    {
        // The strip instance is created once. Later calls reconfigure the same instance.
        if (Paging_button_suite_objd == null)
        {
            Paging_button_suite_objd = NGUITools.AddChild(Paging_button_suite_Socket, Paging_button_suite);
        }
        init_Paging_button_Suite script = Paging_button_suite_objd.GetComponent<init_Paging_button_Suite>();
        script.Basis_Function_Objd = gameObject;
        script.Work_Environment = Work_Environment_Enum.Character_state;
        // Two buttons, matching the two names. Their indexes 0 and 1 reach paging_ButtonBlack.
        script.button_Number = 2;
        string[] buttonName = new string[2] { "属性", "加点" };
        script.buttonName = buttonName;
        script.Initial_Active = 0;
        script.pic_width = 100;
        script.pic_height = 34;
        script.button_List.arrangement = UIGrid.Arrangement.Vertical;
        script.button_List.cellWidth = 0;
        script.button_List.cellHeight = 100;
        script.button_List.maxPerLine = 0;
        script.button_List.pivot = UIWidget.Pivot.TopLeft;

        script.init(paging_button_type.vertical, 24, UILabel.Overflow.ResizeHeight, 60, 24);
    }

    //翻页按钮的回调方法
    public void paging_ButtonBlack(int button_Number)
    {
        //0 属性  1 加点
        if (button_Number == 0)      //属性
        {
            WW.Log.warn("属性");
            NGUITools.SetActive(Function_Layer_01, true);
            NGUITools.SetActive(Function_Layer_02, false);
        }
        else if (button_Number == 1)   //加点
        {
            WW.Log.warn("加点");
            NGUITools.SetActive(Function_Layer_01, false);
            NGUITools.SetActive(Function_Layer_02, true);
        }
        else
        {
            // Any index other than 0 or 1 is only logged, and both layers keep their current
            // visibility.
            Log.warn("不能识别的按钮编号");
        }
    }
}
