/*
 * Keeps the item and open type passed from houseGridItemCon.init, which also shows dragData.
 * Dragging hides dragData, and only another init call shows it again; the begin and end handlers
 * do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using QUAVIRA;

public class houseGridItemDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private propDetailsEnumType myOpenType; //当前背包格子打开的类型
    private CQPackData myItem;
    public GameObject dragData; //拖拽物体

    private void Start()
    {
        
    }

    public void init(CQPackData itItem, propDetailsEnumType openType)
    {
        myItem = itItem;
        myOpenType = openType;

        dragData.gameObject.SetActive(true);
    }

   
    public void OnBeginDrag(PointerEventData eventData)
    {

    }
    public void OnDrag(PointerEventData eventData)
    {
        dragData.gameObject.SetActive(false);
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        
    }

    
}
