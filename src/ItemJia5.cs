/*
 * Runs an enhancement panel with two views: a list of equipment-slot rows (singleObj) and a detail
 * view (xiangxiObj) opened from a row. Awake builds the rows for table type 5 once. INITData later
 * sets the titles and refills the list with rows whose Type equals AddlevelType. It reuses
 * children in order, creates ItemAdd5 prefabs as needed and hides leftovers. InitText and
 * InitText2 switch the titles between the list view and the detail view, and each row keeps a
 * reference back to this panel.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

public class ItemJia5 : MonoBehaviour
{
    public UnityEngine.UI.Text tiletext;
    public UnityEngine.UI.Text tiletext1;
    public Transform parentCon;

    public GameObject xiangxiObj;
    [HideInInspector]
     private int addlevelType;
    public GameObject singleObj;
    public int AddlevelType { get => addlevelType; set => addlevelType = value; }
    private int sign = 0;
    GameObject go;
    Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
    /// <summary>
    /// 身上穿的装备ID
    /// </summary>
     int findId=1;
    // Start is called before the first frame update
    void Start()
    {
        Log.log(findId);
       
    }
    void Awake()
    {
        if (sign == 0)
        {
            sign = 1;
            Init();
        }
    }

    private void Destory()
    {
        sign = 0;
    }

    /// <summary>
    /// 初始化文本
    /// </summary>
    public void InitText(   )
    {
        tiletext1.text = "";
        // Type 7 picks one pair of title texts and every other type picks the other. The second
        // title is cleared in the list view and filled in the detail view.
        if (addlevelType == 7)
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100003);
        }
        else
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100001);
        }
        
    }
    /// <summary>
    /// 二级穿的物品
    /// </summary>
    public void InitText2()
    {
        
        if (addlevelType == 7)
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100004);
        }
        else
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100002);
        }
        tiletext1.text = BriraTroHelper.instance.getLanegerById(100016);


    }

    /// <summary>
    /// 初始化列表
    /// </summary>
    public void Init()
    {
        allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_strengthen_base);
        foreach (cq_info_strengthen_base item in allData.Values)
        {
            if (item.Type == 5 )
            {
                go = GameAuxiliary.getPrefabItem("ItemAdd5");
                go.transform.SetParent(parentCon);
                go.GetComponent<ItemJia5single>().Init(item,this);
                go.transform.localScale = Vector3.one;
            }
            
        }
    }
    /// <summary>
    /// 重新布局列表
    /// </summary>
    public void INITData()
    {
        int i = 0;
        InitText();
        Log.error(AddlevelType);
        foreach (cq_info_strengthen_base item in allData.Values)
        {

            if ( item.Type == addlevelType)
            {
                
                // A child is reused when one exists at index i; otherwise a new ItemAdd5 row is
                // made.
                go = i < parentCon.childCount ? parentCon.GetChild(i).gameObject : GameAuxiliary.getPrefabItem("ItemAdd5");
                go.SetActive(true);
                go.transform.SetParent(parentCon);
                go.GetComponent<ItemJia5single>().Init(item,this);
                go.transform.localScale = Vector3.one;
                i++;
            }

        }
        // For example, with 6 rows and 4 matches, rows 4 and 5 are hidden but kept for later
        // reuse.
        for (int j = i; j < parentCon.childCount; j++)
        {
            parentCon.GetChild(j).gameObject.SetActive(false);
        }

    }

    public void closeBUT()
    {
        transform.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
       
    }
}
