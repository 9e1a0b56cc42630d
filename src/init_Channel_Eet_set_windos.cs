/*
 * Builds the channel-settings window: one button per entry of tools_Static_Statement.Button_Name,
 * labelled with that entry and set to the on state. Buttons are named 1000 plus their index in
 * order, and then the grid repositions. delete_windows destroys the whole window.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;

public class init_Channel_Eet_set_windos : MonoBehaviour
{

    public UIGrid button_list;

    public GameObject button_cell;

    /// <summary>
    /// 按钮容器
    /// </summary>
    private List<GameObject> button_Box = null;

    public List<GameObject> Buttin_Box
    {
        get
        {
            return button_Box;
        }

        set
        {
            button_Box = value;
        }
    }

    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

    }

    public void init()
    {
        init_button_Box();
        int i = 0;
        //根据 Button_Name 创建按钮
        foreach (string str in tools_Static_Statement.Button_Name)
        {
            GameObject tempObj = NGUITools.AddChild(button_list.gameObject, button_cell);
            init_Channel_set_button tempAC = tempObj.GetComponent<init_Channel_set_button>();
            // A cell lacking init_Channel_set_button is still named and stored, only without a
            // label or state.
            if (tempAC != null)
            {
                tempAC.set_button_label(str);
                tempAC.set_button_type(true);
            }
            tempObj.name = (1000 + i).ToString();

            button_Box.Add(tempObj);
            i++;
        }
        button_list.repositionNow = true;
    }

    /// <summary>
    /// 退出按钮回调
    /// </summary>
    /// <param name="obj"></param>
    public void exit_button_blackCall(GameObject obj)
    {
        Log.warn("退出按钮");
        delete_windows();
    }

    /// <summary>
    /// 设置按钮的回调
    /// </summary>
    /// <param name="obj"></param>
    public void set_Channel_set_button_blackCall(GameObject obj)
    {
        Log.warn("项目选择按钮");
    }

    /// <summary>
    /// 删除视窗
    /// </summary>
    public void delete_windows()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// 初始化按钮储盒
    /// </summary>
    public void init_button_Box()
    {
        // Clearing forgets the references only; buttons from an earlier init remain children of
        // button_list.
        if (button_Box == null)
        {
            button_Box = new List<GameObject>();
        }
        else
        {
            button_Box.Clear();
        }
    }
}
