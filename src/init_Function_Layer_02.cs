/*
 * Point allocation layer. It has one adjustable cell per attribute from TiLi through MinJie, a
 * left column of labels with each attribute's points, and a remaining-points label. init rebuilds
 * the cells, then builds the labels from them, then reads the role's unallocated points into
 * Can_be_allocated_points and remaining_points. calculate_Points recomputes what is left from
 * every cell; each cell holds a reference to this component. Confirm and reset each send a JSON
 * command, and on success userPointSet_Net_Ok reruns init so the screen is rebuilt from fresh role
 * data.
 */
using System.Collections;
using UnityEngine;
using WW;

public class init_Function_Layer_02 : MonoBehaviour
{
    public GameObject Function_Layer_02;  //层级 加点界面

    public GameObject left_Layer;         //左侧 层级

    public UIGrid label_laist;            //左侧数据显示

    private ArrayList basicUILabel = new ArrayList();     //附标 变量 容器

    public UILabel remaining_Points_Label;   //剩余 点数

    public GameObject button_coat;              //按钮遮罩  操作属性加点

    public UIGrid button_coat_List;       //按钮遮罩窗口 的grid

    public ArrayList button_coat_box;       //按钮遮罩窗口 的容器
    /// <summary>
    /// Unallocated points as read at init. This is the total that calculate_Points subtracts from.
    /// </summary>
    public float Can_be_allocated_points;     //原可点数量
    /// <summary>
    /// calculate_Points never leaves this below 0.
    /// </summary>
    public float remaining_points;            //剩余 点数

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        init_button_coat();
        // Must run after init_button_coat, because the labels are built from the cells in
        // button_coat_box.
        set_left_attribute();
        this.Can_be_allocated_points = GameVariable.Roler.Ex.getLeftPoint();
        this.remaining_points = Can_be_allocated_points;

        // The cast truncates, so 7.9 would show as 7.
        set_remaining_Points_Label((int)Can_be_allocated_points);
    }

    //推荐加点 回调方法
    public void Recommend_To_Add_Button_BlackCall()
    {
        WW.Log.warn("推荐加点");
    }

    //洗点 回调方法
    public void Wash_the_point_button()
    {
        WW.Log.warn("洗点");

        // A reset sends only the user id, and its reply goes to the same handler as a confirm.
        var json = new JsonCommand("user.userPointReset");
        json.appendParam("userId", GameVariable.player.UserID);
        GameAuxiliary.sendDataWait(json, userPointSet_Net_Ok);
    }

    //确定 加点 回调方法
    public void Sure_to_add()
    {
        WW.Log.warn("确定加点");
        //添加加点 数据

        string _str = "";
        // Builds one comma-separated value per cell in creation order, which is attribute order.
        // For example, cells holding 3, 0 and 2 produce "3,0,2,".
        foreach (GameObject A_child in button_coat_box)
        {
            init_button_coat B_script_01 = A_child.GetComponent<init_button_coat>();
            // Cell values are floats and are truncated to ints before sending.
            int str = (int)B_script_01.Using_Points;
            _str = _str + str.ToString() + ",";
        }

        // Removes the trailing comma. This needs at least one cell, because an empty string would
        // give Substring a length of -1.
        _str = _str.Substring(0, _str.Length - 1);
        var json = new JsonCommand("user.userPointSet");
        json.appendParam("userId", GameVariable.player.UserID);
        json.appendParam("point", _str);
        GameAuxiliary.sendDataWait(json, userPointSet_Net_Ok);
    }

    //网络返回句柄
    public bool userPointSet_Net_Ok(ReceiveData receiveData)
    {
        // On success, init destroys and recreates the cells with 0 points and rereads the left
        // points, so local allocations are discarded.
        if (receiveData.isSuccess())
        {
            init();
        }
        return receiveData.isSuccess(); ;

    }
    /// <summary>
    /// Sums every cell's Using_Points and subtracts the total from Can_be_allocated_points. For
    /// example, with 10 points and cells at 3 and 4, 3 remain and it returns true. With cells at 8
    /// and 5 the result is -3, so the label shows 0 and it returns false. The cells' values are not
    /// changed.
    /// </summary>
    public bool calculate_Points(GameObject objd)
    {
        float usingPPD = 0.0f;
        this.remaining_points = 0;

        foreach (GameObject A_child in button_coat_box)
        {
            init_button_coat script = A_child.GetComponent<init_button_coat>();
            usingPPD += (script.Using_Points);
        }
        remaining_points = Can_be_allocated_points - usingPPD;

        Log.warn("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%");
        Log.warn("原始可用点数    ==   " + Can_be_allocated_points);
        Log.warn("已经使用点数   usingPPD ==   " + usingPPD);
        Log.warn("剩余可用点数   remaining_points ==   " + remaining_points);

        if (remaining_points < 0.0f)
        {
            remaining_points = 0.0f;
            set_remaining_Points_Label((int)remaining_points);
            return false;
        }
        else
        {
            set_remaining_Points_Label((int)remaining_points);
            return true;
        }
    }
    public void set_remaining_Points_Label(int number)
    {
        // The trailing "[-]" closes the NGUI colour tag opened by getColorsLabelString.
        remaining_Points_Label.text = "剩余点数: " + Util_string_color.getColorsLabelString(Color_TYPE.Green) + number.ToString() + "[-]";
    }

    //设置左侧 属性
    /// <summary>
    /// One label per attribute cell under label_laist: the attribute's name and its points.
    /// </summary>
    public void set_left_attribute()
    {
        // Labels from an earlier call are destroyed, so each rebuild leaves exactly one label per
        // cell.
        foreach (UILabel label in basicUILabel)
        {
            Destroy(label.gameObject);
        }
        basicUILabel.Clear();
        foreach (GameObject A_child in button_coat_box)
        {
            init_button_coat script = A_child.GetComponent<init_button_coat>();
            UILabel label = NGUITools.AddChild(label_laist.gameObject).AddComponent<UILabel>();
            // Shows the cell's fixed points plus its allocated points, for example 5 + 2 as "name
            // : 7".
            label.text = script.Label_01.text + " : " + (script.Using_Points_GD + script.Using_Points);
            basicUILabel.Add(label);
        }
        label_laist.repositionNow = true;
    }

    /// <summary>
    /// One cell per point attribute, TiLi to MinJie (named by its ATTRIBUTE number; Sure_to_add
    /// sends the points in this order), each starting at 0 with the role's left points as maximum.
    /// </summary>
    public void init_button_coat()
    {
        init_button_coat_box();
        // Walks the enum values from TiLi to MinJie inclusive. Each cell is named by its numeric
        // enum value.
        for (ATTRIBUTE type = ATTRIBUTE.UserAttType_TiLi; type <= ATTRIBUTE.UserAttType_MinJie; type++)
        {
            GameObject cell = NGUITools.AddChild(button_coat_List.gameObject, button_coat);
            cell.name = ((int)type).ToString();
            init_button_coat script = cell.GetComponent<init_button_coat>();
            script.Function_Layer_02 = this;
            // Each cell's maximum is the role's whole unallocated total, so only calculate_Points
            // checks the sum across cells.
            script.init(UtilLabel.get_Property_type_words(type), 0, GameVariable.Roler.Ex.getLeftPoint());
            button_coat_box.Add(cell);
        }
        button_coat_List.repositionNow = true;
    }

    public void init_button_coat_box()
    {
        // The first call creates the list. Later calls destroy the old cells and empty the list
        // before new ones are added.
        if (button_coat_box == null)
        {
            button_coat_box = new ArrayList();
        }
        else
        {
            foreach (GameObject cellNode in button_coat_box)
            {
                Destroy(cellNode);
            }
            button_coat_box.Clear();
        }
    }
}
