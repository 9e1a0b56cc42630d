/*
 * Floating picked-item image. Awake caches its rect, the first child's Image and the MainUI
 * canvas, and setIcon swaps that sprite by name from Texture/prop/. The raycast filter returns
 * false, so pointer events pass through the image.
 */
using milelio;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class shopPickedItem : MonoBehaviour, ICanvasRaycastFilter
{
    public static shopPickedItem Instance;
    public static bool dragNpcItem = false;

    private RectTransform rect;
    private Canvas canvas;
    private static Image icon;

	private void Awake()
	{
        rect = GetComponent<RectTransform>();
        icon = transform.GetChild(0).GetComponent<Image>();
        canvas = GameObject.Find("MainUI").GetComponent<Canvas>();
    }

    /// <summary>
    /// icon is static and is set in Awake, so an instance must have awakened before setIcon is
    /// called.
    /// </summary>
    public static void setIcon(string iconStr)
	{
        icon.sprite = UtilPic.setUGUISprite("Texture/prop/" + iconStr);
	}

    void Update()
    {
        
    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        return false;
    }
}
