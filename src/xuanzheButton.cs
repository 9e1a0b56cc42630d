/*
 * Logs the pointer event and a message when the pointer enters this UI element, and logs another
 * message when it leaves.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class xuanzheButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    //可以是别的其他功能
    public Button                 closseButton;
    public void OnPointerEnter(PointerEventData eventData)
    {
        Log.log(eventData);
        Log.log("进入UI");
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        Log.log("离开UI");
    }

    void Start()
    {
    }
    void Update()
    {
    }
}
