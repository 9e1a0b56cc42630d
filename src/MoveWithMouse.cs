/*
 * Makes a drag icon follow the pointer while CQGameVariable.dragItem is true, and hides it
 * otherwise by scaling it to zero and clearing its colour. Awake needs a child with an Image and a
 * Canvas object named MainUI. The icon field is static, so setIcon works without an instance but
 * only after Awake has run. Returning false from IsRaycastLocationValid lets clicks pass through
 * the icon to the UI beneath.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MoveWithMouse : MonoBehaviour, ICanvasRaycastFilter
{
    private RectTransform rect;
    private Canvas canvas; //画布
    private static Image icon;

    public static  MoveWithMouse Instance;
    void Awake()
    {
        rect = GetComponent<RectTransform>();
        icon = transform.GetChild(0).GetComponent<Image>();
        icon.gameObject.transform.localPosition = new Vector3(0, 0, -300);
        canvas = GameObject.Find("MainUI").GetComponent<Canvas>();
        Instance = this;
    }

    public   static void setIcon(string iconStr)
    {
        icon.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + iconStr);
    }

    void Update()
    {
        if (CQGameVariable.dragItem == true)
        {
            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                rect.position = Input.mousePosition;
            }
            else
            {
                Vector2 pos = new Vector2();
                // For non-overlay canvases, the screen pixel is converted into the canvas's local
                // space through its worldCamera before it is assigned.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, canvas.worldCamera, out pos);
                rect.localPosition = pos;
            }
            rect.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            icon.color = Color.white;
        }
        else
        {
            rect.localScale = new Vector3(0, 0, 0);
            icon.color = Color.clear;
        }
    }
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        return false;
    }
}
