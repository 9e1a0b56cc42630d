/*
 * Shows critical-hit tables in a shared set of rows. Awake loads the critical and high-critical
 * tables once and creates one mianfeibaojisingle prefab per critical row without filling it.
 * INITData(type) then fills those children in order: type 0 uses the critical rows and three
 * titles, and type 1 uses the high-critical rows and one title. Any other type only clears the
 * titles. Rows are taken from parentCon by index, so it must already hold at least as many
 * children as the chosen table has rows.
 */
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

public class ItemMianfeiBaoji : MonoBehaviour
{
    public Transform parentCon;
    public UnityEngine.UI.Text tiletext;
    public UnityEngine.UI.Text tiletext2;
    public UnityEngine.UI.Text tiletext3;
    private int sign = 0;
    GameObject go;
    void Awake()
    {
        if (sign == 0)
        {
            sign = 1;
            allData2 = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_highcritical);
            allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_critical);
            foreach (IReadSql item in allData.Values)
            {
                cq_info_critical cq=(cq_info_critical)item;
                go = GameAuxiliary.getPrefabItem("mianfeibaojisingle");
                go.transform.SetParent(parentCon);
                go.transform.localScale = Vector3.one;
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        Log.error(indexLange);
        Log.error(findId);
    }
    /// <summary>
    /// 列表
    /// </summary>
    private void Init(int type)
    {
        Log.error(type);
        // index restarts at 0 so each call fills from the first child.
        index = 0;
        tiletext.text = "";
        tiletext2.text = "";
        tiletext3.text = "";
        if (type == 0)
        {
            Log.error("进来");
            tiletext.text = BriraTroHelper.instance.getLanegerById(100701);
            tiletext2.text = BriraTroHelper.instance.getLanegerById(100702);
            tiletext3.text = BriraTroHelper.instance.getLanegerById(100703);
            foreach (cq_info_critical item in allData.Values)
            {
                go = parentCon.transform.GetChild(index).gameObject;
                go.GetComponent<ItemMianfeiBaojisingle>().Init(item);
                go.transform.localScale = Vector3.one;
                index++;
            }
        }
        else if (type == 1)
        {
            Log.error("进来");
            tiletext.text = BriraTroHelper.instance.getLanegerById(100701);
            
            // For example, 8 critical rows build 8 children. A type 1 call with 5 high-critical
            // rows fills children 0 to 4 and leaves children 5 to 7 as they were.
            foreach (cq_info_highcritical item in allData2.Values)
            {
                go = parentCon.transform.GetChild(index).gameObject;
                go.GetComponent<ItemMianfeiBaojisingle>().Init2(item);
                go.transform.localScale = Vector3.one;
                index++;
            }
        }
    }

    public void INITData(int type)
    {
        Init(type);
    }


    public void closeBUT()
    {
        transform.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 身上穿的装备ID
    /// </summary>
    int findId = 1;
    /// <summary>
    /// ui界面提示
    /// </summary>
    int indexLange = 100005;
    int index = 0;
    Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
    Dictionary<int, IReadSql> allData2 = new Dictionary<int, IReadSql>();
}
