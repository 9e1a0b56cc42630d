/*
 * Lets a UI element be dragged with the pointer and raised above its siblings. On drag start it
 * brings itself to the front, disables myButton, records the offset between its position and the
 * pointer's world point, and sets its canvas to override sorting with order 2. Each drag event
 * then moves it to the pointer plus that offset. Drag end makes myButton interactable again, and a
 * click also brings the element to the front.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

public class UIDragPack : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler
{
    private Vector3 offset = Vector3.zero;
    private bool isDrag = false;
    private RectTransform rect;
    private Vector2 tempPos;
    public Canvas myCanvas;
    public Button myButton;
    public void OnBeginDrag(PointerEventData eventData)
    {
        Log.log("1111111111");
        SetIndex();
        // isDrag is false for this first SetDragObjPostion call, so the call stores the offset
        // instead of moving the element; e.g. an element at (10,5,0) with the pointer at (8,5,0)
        // gives offset (2,0,0).
        isDrag = false;
        myButton.interactable = false;//阻止拖拽时 子对象的按钮转移 
        SetDragObjPostion(eventData);
        myCanvas.overrideSorting = true;//从哪一个图层的开始
        myCanvas.sortingOrder = 2;
       
    }

    public void OnDrag(PointerEventData eventData)
    {
        isDrag = true;
        SetDragObjPostion(eventData);
        Log.log("22222222222222");
    }

    private void SetDragObjPostion(PointerEventData eventData)
    {
        //拖拽的对象转换
        RectTransform rt = this.GetComponent<RectTransform>();
        Vector3 pos;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out pos))
        {
            if (isDrag)
            {
                rt.position = pos + offset;
            }
            else
            {
                offset = rt.position - pos;
            }
        }
        Log.log("33333333333333333333");
    }

    void IEndDragHandler.OnEndDrag(PointerEventData eventData)
    {
        myButton.interactable = true;
        GameObject go = eventData.pointerEnter.gameObject;

        Log.log("44444444444444444444");
    }

    public void SetIndex()
    {
        this.gameObject.transform.SetAsLastSibling();
        //此控件至于最上层
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Log.log("55555555555555555555");
        SetIndex();
    }
}
