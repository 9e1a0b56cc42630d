/*
 * Builds the luck list once in Start. It creates one ItemLuckysingle prefab for each luckynek
 * table row, initialises each with its row, and then sets three title texts. There is no refill
 * path, so rows are created only on the first Start and stay as built.
 */
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

public class ItemLuckynek : MonoBehaviour
{
    public UnityEngine.UI.Text tiletext;
    public Transform parentCon;

    public GameObject xiangxiObj;
    /// <summary>
    /// 身上的
    /// </summary>
    public UnityEngine.UI.Text tiletext2;
    /// <summary>
    /// 消耗
    /// </summary>
    public UnityEngine.UI.Text tiletext3;
    GameObject go;
    [HideInInspector]
    void Awake()
    {
        
    }
    private void OnEnable()
    {
    }
    void Start()
    {
        Log.error("进来");
        Log.log(findId);
        Log.log(indexLange);
        // Init runs before the titles are set. The fields it uses are initialised at declaration,
        // so their place at the end of the class does not affect it.
        Init();

        tiletext.text = BriraTroHelper.instance.getLanegerById(100501);
        tiletext2.text = BriraTroHelper.instance.getLanegerById(100502);
        tiletext3.text = BriraTroHelper.instance.getLanegerById(100508);
    }

    /// <summary>
    /// 列表
    /// </summary>
    private void Init()
    {
        allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_luckynek);
        foreach (cq_info_luckynek item in allData.Values)
        {
            go = GameAuxiliary.getPrefabItem("ItemLuckysingle");
            go.transform.SetParent(parentCon);
            go.GetComponent<ItemLuckyneksingle>().Init(item);
            go.transform.localScale = Vector3.one;
        }
    }

    public void closeBUT()
    {
        transform.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 身上穿的装备ID
    /// </summary>
    int findId=1;
    /// <summary>
    /// ui界面提示
    /// </summary>
    int indexLange=100005;
    Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
}
