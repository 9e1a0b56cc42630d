/*
 * Detail view of the enhancement panel. Init receives one slot's strengthen ids, the equipped item
 * id and the type, switches the panel titles to the detail view, and shows one ItemAddSingle row
 * per id. Either button goes back: it hides this view, restores the list titles and shows the list
 * again. myItJia is set only in Init, so FanHui relies on Init having run first.
 */
using UnityEngine;
using QUAVIRA;

public class Itemjia5xiangxi : MonoBehaviour
{
    public UnityEngine.UI.Text tiletext;
    public Transform parentCon;
    private GameObject go;
    private ItemJia5 myItJia;
    public UnityEngine.UI.Button close;
    public UnityEngine.UI.Button fanhuiBut;
    private void OnEnable()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        close.onClick.AddListener(CloseBUT);
        fanhuiBut.onClick.AddListener(FanHui);
    }

    void FanHui()
    {
        gameObject.SetActive(false);
        myItJia.InitText();
        myItJia.singleObj.SetActive(true);
    }
    private void  CloseBUT()
    {
        FanHui();
    }
    public void Init(int[] arry,int itemId,int addLevelType,ItemJia5 _itjia)
    {
        myItJia = _itjia;
        myItJia.InitText2();
        // Rows are reused in order. With none yet, all are built. With fewer than needed, existing
        // rows are refreshed and the rest are added. With more than needed, the first rows are
        // refreshed and the others are hidden.
        if (parentCon.childCount == 0)
        {
            for (int i = 0; i < arry.Length; i++)
            {
                go = GameAuxiliary.getPrefabItem("ItemAddSingle");
                go.transform.SetParent(parentCon);
                go.GetComponent<ItemJia5xiangxisingle>().Init(arry[i], itemId, addLevelType);
                go.transform.localScale = Vector3.one;
            }
        }
        else if (parentCon.childCount <= arry.Length)
        {
            for (int i = 0; i < parentCon.childCount; i++)
            {
                parentCon.GetChild(i).gameObject.SetActive(true);
                parentCon.GetChild(i).GetComponent<ItemJia5xiangxisingle>().Init(arry[i], itemId, addLevelType);
            }
            // For example, 2 rows and 5 ids refresh rows 0 and 1 and create three more rows for
            // ids 2 to 4.
            for (int i = parentCon.childCount; i < arry.Length; i++)
            {
                go = GameAuxiliary.getPrefabItem("ItemAddSingle");
                go.transform.SetParent(parentCon);
                go.GetComponent<ItemJia5xiangxisingle>().Init(arry[i], itemId, addLevelType);
                go.transform.localScale = Vector3.one;
            }
        }
        else if (parentCon.childCount > arry.Length)
        {
            for (int i = 0; i < arry.Length; i++)
            {
                parentCon.GetChild(i).gameObject.SetActive(true);
                parentCon.GetChild(i).GetComponent<ItemJia5xiangxisingle>().Init(arry[i], itemId, addLevelType);
            }
            for (int i = arry.Length; i < parentCon.childCount; i++)
            {
                parentCon.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
}
