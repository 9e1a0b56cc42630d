/*
 * Fills a scroll list with one forging row for each forge table entry of the chosen type. Awake
 * builds rows for type 1 once, guarded by sign. INITData later sets the title from ForgType and
 * rebuilds the list for that type. It reuses existing children in order, creates more from the
 * duanzao prefab when needed and hides the rest. ForgType must be set before INITData is called.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

public class ItemForge : MonoBehaviour
{
    public Transform parentSunZi;
    Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();

    [HideInInspector]
    private int forgType = 0;
    public int ForgType { get => forgType; set => forgType = value; }
    public UnityEngine.UI.Text tiletext;
    private int sign = 0;
    GameObject go;

    void Start()
    {
    }

    void Awake()
    {
        if (sign == 0)
        {
            Init();
            sign = 1;
        }
    }
    private void Init()
    {
        allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_forge);
        foreach (cq_info_forge item in allData.Values)
        {
            if (item.ForgeType == 1)
            {
                go = GameAuxiliary.getPrefabItem("duanzao");
                go.transform.SetParent(parentSunZi);
                go.GetComponent<ItemFrogesingle>().init(item);
                go.transform.localScale = Vector3.one;
            }
        }
    }
    public void INITData()
    {
        int j = 0;
        // ForgType 2 picks one title text; every other value, including the default 0, picks the
        // other.
        if (ForgType == 2)
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100311);
        }
        else
        {
            tiletext.text = BriraTroHelper.instance.getLanegerById(100411);
        }

        // Rows are refilled in order; missing rows are created and leftover rows are hidden.
        foreach (cq_info_forge item in allData.Values)
        {
            if (item.ForgeType == forgType)
            {
                if (j < parentSunZi.childCount)
                    go = parentSunZi.GetChild(j).gameObject;
                else
                    go = GameAuxiliary.getPrefabItem("duanzao");
                go.SetActive(true);
                go.transform.SetParent(parentSunZi);
                go.GetComponent<ItemFrogesingle>().init(item);
                go.transform.localScale = Vector3.one;
                j++;
            }
        }
        // For example, with 5 existing rows and 3 matches, rows 3 and 4 are hidden but kept for
        // reuse.
        for (int k = j; k < parentSunZi.childCount; k++)
            parentSunZi.GetChild(k).gameObject.SetActive(false);
    }
    void CloseBUT()
    {
        transform.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
