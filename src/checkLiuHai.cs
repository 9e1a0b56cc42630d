/*
 * Adjusts a UI screen for tall displays at start: when height divided by width is at least 2.0, as
 * with 2160 by 1080, listed objects move to y 130 instead of 70, the grid gets 140-high cells and
 * the camera viewport shifts down, while a 1920 by 1080 screen (1.78) keeps the normal layout.
 */
using UnityEngine;

public class checkLiuHai : MonoBehaviour
{

    public GameObject[] listGob;
    public UIGrid linkGrid;

    int y_1 = 70;
    int y_2 = 130;

    public Camera cameraRect;
    public GameObject uiRoot;

    // Use this for initialization
    void Start()
    {


        adaptTallScreenLayout();
        iosScreenAdaptation();
    }

    /// <summary>
    /// 全面屏设备下 显示区域自适应
    /// </summary>
    void iosScreenAdaptation()
    {
        float h = 32;

        if (Screen.height * 1.0f / Screen.width >= 2.0f)
        {
            setCameraRect(h);
        }
    }

    void setCameraRect(float heigh)
    {

        // The viewport keeps full width and height and is offset by -(32 times the UI root's y
        // scale), e.g. -0.08 for a scale of 0.0025.
        cameraRect.rect = new Rect(0, -(heigh * uiRoot.transform.localScale.y), 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void adaptTallScreenLayout()
    {


        int y = y_1;

        //屏幕高宽比大于等于2 视为18：9全面屏
        if (Screen.height * 1.0f / Screen.width >= 2.0f)
        {
            y = y_2;

            linkGrid.cellHeight = 140;
            linkGrid.repositionNow = true;
            linkGrid.gameObject.transform.localPosition = new Vector3(0, -20, 0);
        }

        foreach (var item in listGob)
        {
            if (item != null)
            {
                // Each non-null entry keeps its x, gets the chosen y, and has its z reset to 0.
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, y, 0);

            }

        }
    }
}
