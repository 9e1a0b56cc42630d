/*
 * Switches between four sub-views using four tab buttons, showing one view at a time and reopening
 * on the first view whenever this object is enabled. Start labels each button with a fixed tab
 * name and also names the button's object with it. The click handler compares that object name to
 * choose which view to show.
 */
using UnityEngine;
using UnityEngine.UI;

public class specialequipcon : MonoBehaviour
{
    public Button[] tipbtnlist;
    public GameObject[] ViewList;

    /// <summary>
    /// The order must match tipbtnlist and ViewList, and both arrays need at least four elements or
    /// indexing throws.
    /// </summary>
    string[] tipbtnlists = new[] { "特殊戒指", "孙子兵法", "女娲石", "金刚石" };


    private void OnEnable()
    {
        // Each enable resets to the first view, whichever tab was open before.
        OpenView1();
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < tipbtnlists.Length; i++)
        {
            Text str = tipbtnlist[i].transform.GetChild(0).GetComponent<Text>();
            str.text = tipbtnlists[i];
            // The object name is the key that tipbtnlistClick compares, so the label and the
            // compared strings must stay identical.
            tipbtnlist[i].gameObject.name = str.text;
            Button btn = tipbtnlist[i];
            btn.onClick.AddListener(delegate ()//回调
            {
                tipbtnlistClick(btn.gameObject);
            });
        }
    }

    //btn调用
    void tipbtnlistClick(GameObject go)
    {
        if (go.name == "特殊戒指")
        {
            OpenView1();
        }
        else if (go.name == "孙子兵法")
        {
            OpenView2();
        }
        else if (go.name == "女娲石")
        {
            OpenView3();
        }
        else if (go.name == "金刚石")
        {
            OpenView4();
        }

    }

    /// <summary>
    /// 设置viewlist显示隐藏
    /// </summary>
    public void SetView(bool istrue, bool istrue2, bool istrue3, bool istrue4)
    {
        // ViewList is indexed 0 to 3 directly, and each flag shows or hides its view, so exactly
        // the views passed true are visible.
        ViewList[0].gameObject.SetActive(istrue);
        ViewList[1].gameObject.SetActive(istrue2);
        ViewList[2].gameObject.SetActive(istrue3);
        ViewList[3].gameObject.SetActive(istrue4);
    }
    /// <summary>
    /// 特殊戒指
    /// </summary>
    public void OpenView1()
    {
        SetView(true, false, false, false);
    }
    /// <summary>
    /// 孙子兵法
    /// </summary>
    public void OpenView2()
    {
        SetView(false, true, false, false);
    }
    /// <summary>
    /// 女娲石
    /// </summary>
    public void OpenView3()
    {
        SetView(false, false, true, false);
    }

    /// <summary>
    /// 金刚石
    /// </summary>
    public void OpenView4()
    {
        SetView(false, false, false, true);
    }

}
