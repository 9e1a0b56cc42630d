/*
 * Handles one item slot in the mail views. init sets its icon from the item table, and pointer
 * input drives a long-press timer and closes item detail popups on release.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using WW;

public class mailGoodsCon : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler
{
    public float Ping = 0;
    private bool IsStart = false;
    private float LastTime;

    [SerializeField]
    private Image iconImage;

    public void init(int[] itemList)
    {
        // Only entries whose first value is 0 get an icon, looked up by the second value; other
        // types and unknown ids keep the current sprite.
        if (itemList[0] == 0)//物品
        {
            cq_info_stditems cq_Info_StditemsObj = GameData.getInstance.getTableByID<cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, itemList[1]);
            if (cq_Info_StditemsObj != null)
            {
                iconImage.sprite = UtilPic.setUGUISprite("Texture/prop/" + cq_Info_StditemsObj.Looks);
            }
        }
    }





    // Update is called once per frame
    void Update()
    {
        // A press counts as long after Ping seconds; with the default 0 it fires on the first
        // frame after the press, and it only logs.
        if (IsStart && Time.time - LastTime > Ping)
        {
            IsStart = false;
            Log.log("长按");
        }

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        LongPress(true);
        Log.log("按下");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (IsStart)
        {
            LongPress(false);
            Log.log("抬起");
        }
        //关闭显示宝石信息
        particulars particularsObj = GameObject.FindObjectOfType<particulars>();
        if (particularsObj != null)
        {
            particularsObj.boolGoldsIntroduce(1, false, this.gameObject);
        }

        // The popups of both particulars and getTheSuccessCon are hidden on every release, whether
        // or not a long press was in progress.
        getTheSuccessCon getTheSuccessConObj = GameObject.FindObjectOfType<getTheSuccessCon>();
        if (getTheSuccessConObj != null)
        {
            getTheSuccessConObj.boolGoldsIntroduce(2, false, this.gameObject);
        }
        Log.log("抬起");

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Log.log("离开");
    }

    public void OnPointerEnter(PointerEventData eventData)
    {

    }
    public void LongPress(bool bStart)
    {
        IsStart = bStart;              //检测长按开关
        LastTime = Time.time;
    }
}
