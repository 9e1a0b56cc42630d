/*
 * Shows a dragged item icon that follows the pointer. The static Instance, dragItem flag and icon
 * let other code start or stop a drag and swap the sprite without holding a reference. Each frame,
 * Update either moves the rect to the pointer and shows it, or scales it to zero and clears the
 * icon colour.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class packNouseItem : MonoBehaviour, ICanvasRaycastFilter
{
    private RectTransform rect;
    private Canvas canvas;

    private static Image icon;

    //单例
    public static packNouseItem Instance = null;
    public static bool dragItem = false;//记录是否是拖拽
    private void Awake()
    {
        rect = GetComponent<RectTransform>();

        icon = transform.GetChild(0).GetComponent<Image>();
        // Requires a scene object named "MainUI" with a Canvas; otherwise Awake throws.
        canvas = GameObject.Find("MainUI").GetComponent<Canvas>();
        Instance = this;

    }

    public static void setIcon(string iconStr)
    {
        icon.sprite = UtilPic.setUGUISprite("Texture/prop/" + iconStr);
    }

    void Update()
    {
        if (dragItem == true)
        {
            //实现跟随鼠标移动
            Log.log("坐标转换 ui坐标");
            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                rect.position = Input.mousePosition;
            }
            else
            {
                // Outside overlay mode, the screen point must be converted into the canvas's local
                // space through its camera.
                Vector2 pos;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, canvas.worldCamera, out pos);
                rect.localPosition = pos;
            }
            rect.localScale = new Vector3(1, 1, 1);
            icon.color = Color.white;
        }
        else
        {
            rect.localScale = new Vector3(0, 0, 0);
           icon.color = Color.clear;
        }
    }

    /// <summary>
    /// Returning false means this object never takes raycasts, so pointer events reach the slots
    /// beneath the dragged icon.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        //返回true则表示为不可穿透
        return false;
    }
}
