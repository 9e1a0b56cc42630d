/*
 * Builds the recovery list from the cq_info_recover table. Awake creates one "ItemRec" row for
 * each entry of RecoverType 1 and hides it, so the pool holds as many rows as there are type-1
 * entries. InitData then refills those same rows in order for the entries matching RecType.
 * OnDisable hides every row, so each reopen shows only what InitData fills again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class ItemRecover : MonoBehaviour
{
    public Transform recitemParent;
    public Button closeBut;
    private int recType;
    /// <summary>
    /// Guard flag: 0 means the row pool has not been built yet.
    /// </summary>
    private int sign;
    private GameObject go;

    Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
    public void Start()
    {
        closeBut.onClick.AddListener(closeBUT);
    }
    void Awake()
    {
        // The sign check limits pool creation to a single pass per component.
        if (sign == 0)
        {
            sign = 1;
            this.Init();
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < recitemParent.childCount; i++)
        {
            recitemParent.GetChild(i).gameObject.SetActive(false);
        }
    }
    public int RecType
    {
        get { return recType; }
        set { recType = value; }
    }
    public void Init()
    {

        this.allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_recover);

        foreach (var item in this.allData.Values)
        {
            if (((cq_info_recover)item).RecoverType == 1)
            {
                go = GameAuxiliary.getPrefabItem("ItemRec");
                go.transform.SetParent(recitemParent);
                go.GetComponent<ItemRecsingle>().init((cq_info_recover)item);
                go.transform.localScale = Vector3.one;
                go.SetActive(false);
            }

        }
    }
    /// <summary>
    /// Set RecType before calling. Example: with three entries of the chosen type, children 0 to 2
    /// are reused and shown. This relies on recitemParent already holding at least that many
    /// children.
    /// </summary>
    public void InitData()
    {

        this.allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_recover);

        int i = 0;
        foreach (var item in this.allData.Values)
        {

            if (((cq_info_recover)item).RecoverType == RecType)
            {
                // Rows are taken by position, with i counting only matching entries, so shown rows
                // stay contiguous from the top.
                go = recitemParent.GetChild(i).gameObject;
                go.SetActive(true);

                go.transform.SetParent(recitemParent);
                go.GetComponent<ItemRecsingle>().init((cq_info_recover)item);
                go.transform.localScale = Vector3.one;
                i++;
            }

        }
    }
    public void closeBUT()
    {
        transform.parent.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
    }
}
