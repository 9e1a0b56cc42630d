/*
 * Sets the shared player controller's isQuXiao flag while the pointer is over this object; the
 * joystick drag-out handlers read that flag and skip the normal release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using  UnityEngine.UI;

public class QuXiaoSkill : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    RoleController _playCon;

    void OnEnable()
    {
        _playCon = CQGameVariable._cqplayerCon;
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        _playCon.isQuXiao = true;
    }


    public void OnPointerExit(PointerEventData eventData)
    {
        _playCon.isQuXiao = false;
    }
    void OnDisable()
    {

    }
}
