using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

/// <summary>
/// Drag handle for a pack item icon. Starting a drag sets the global CQGameVariable.dragItem flag
/// and hides the icon. Ending the drag shows the icon again. A drop onto an object named
/// "propDalitemIcon" clears the ItemJiPin item state and rebuilds and re-pages the
/// independCommonBackPack list. The flag is cleared at the end of every drag, whatever the drop
/// target.
/// </summary>
public class masterworkDrag : MonoBehaviour, IBeginDragHandler, IEventSystemHandler, IDragHandler, IEndDragHandler
{
    private CQPackData itItem;
    public Image itemIcon;
    public void init(CQPackData myItem)
    {
        itItem = myItem;
        itemIcon.gameObject.SetActive(true);
    }
    public void OnBeginDrag(PointerEventData eventData)
    {   
        WW.Log.log("开始拖拽" );
        CQGameVariable.dragItem = true;
        itemIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// Kept empty because Unity's EventSystem delivers begin-drag and end-drag only to objects that
    /// also handle IDragHandler.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemIcon.gameObject.SetActive(true);
        // pointerCurrentRaycast.gameObject is null when the drop lands on nothing, so both checks
        // guard against that case.
        if (eventData.pointerCurrentRaycast.gameObject != null)
        {
            Log.log("===============" + eventData.pointerCurrentRaycast.gameObject.name);
            WW.Log.log(eventData.pointerCurrentRaycast.gameObject.tag);
        }
        if (eventData.pointerCurrentRaycast.gameObject != null)
        {
            // Matching is by object name, so the target has to keep exactly this name.
            if (eventData.pointerCurrentRaycast.gameObject.transform.name == "propDalitemIcon")
            {
                ItemJiPin _ItemJiPin = GameObject.FindObjectOfType<ItemJiPin>();
                if (_ItemJiPin != null)
                {
                    _ItemJiPin.setItemBool(false);
                }
                independCommonBackPack _masterPack = GameObject.FindObjectOfType<independCommonBackPack>();
                if (_masterPack != null)
                {
                    _masterPack.setItemList();
                    _masterPack.pagingPack();

                }
            }
        }
        // Cleared last, so other code sees dragItem as true until the drop has been handled.
        CQGameVariable.dragItem = false;
    }
}
