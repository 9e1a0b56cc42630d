/*
 * Holds the prop picked up for a drag. init splits the id string on '#', loads the prop from the
 * first field, keeps the second field in goldNumMax and shows dragData. The three drag handlers
 * have empty bodies.
 */
using WW;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragEvent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private propDetailsEnumType myOpenType;
    private CQPackData myItem;
    public int goldNumMax;
    private string itItemIdStr;
    public GameObject dragData;

    void Start()
    {

    }

    public void init(string itItemId, propDetailsEnumType openType)
    {
        myOpenType = openType;
        // For example, "12#5" yields prop id 12 and goldNumMax 5.
        int[] strPropId = itItemId.splitInts('#');
        myItem = null;
        myItem = UtilJsonData.getProp(strPropId[0]);
        goldNumMax = strPropId[1];
        itItemIdStr = itItemId;
        dragData.gameObject.SetActive(true);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }
}
