/*
 * Manages the equipment panel. Awake builds 14 slots from the equipItem prefab under the equipItem
 * object. OnEnable hides the details view, builds slots only if the list is empty, and sends
 * role.getAllEquip. setItemData hands each slot its index, which equipItemCon.init maps to a body
 * position. Update rotates itSingMaoModel around Y from touch or mouse-X movement while isXuanZhe
 * is true. The drag handlers set that flag true when a drag starts on the object named
 * equipBackDrag and false when any drag ends.
 */
using WW;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class equipCon : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// 显示14件装备
    /// </summary>
    public List<GameObject> equipGameList;

    /// <summary>
    /// Parent object that the generated equipment slots are attached to.
    /// </summary>
    public GameObject equipItem;

    /// <summary>
    /// Slot count; indexes 0 to 13 are passed to equipItemCon.init as position IDs.
    /// </summary>
    private int euuipItemMax = 14;
    /// <summary>
    /// Set true in Awake, so rotation works from the start. After any drag ends, rotation stays off
    /// until a drag begins on equipBackDrag.
    /// </summary>
    public bool isXuanZhe = false;//是否可以对人物进行选择



    public GameObject equipDetails;//显示装备详情界面

    /// <summary>
    /// 旋转速度
    /// </summary>
    public int speen = 500;
    void Awake()
    {
        isXuanZhe = true;
        setItem();

    }
    private float y;
    private float yy;

    public GameObject itSingMaoModel;//按住旋转模型

    void Update()
    {
        Log.log("equipCon");
        // Because && binds tighter than ||, this block runs while the left mouse button is held,
        // or when the first touch is in its Began phase.
        if (Input.GetMouseButton(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)//鼠标左击
        {
            if (itSingMaoModel != null && isXuanZhe == true)
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        // Touch rotation uses a fixed factor of -50 rather than speen. A 10-pixel
                        // move at a deltaTime of 0.02 gives yy = 0.2 and a turn of -10 degrees.
                        // The return skips the mouse branch for that frame.
                        yy = Input.GetTouch(0).deltaPosition.x * Time.deltaTime;
                        itSingMaoModel.transform.localRotation = Quaternion.Euler(0, -50 * yy, 0f) * itSingMaoModel.transform.localRotation;//绕Y轴旋转  
                        return;
                    }
                }
                if (Input.GetMouseButton(0))
                {
                    y = Input.GetAxis("Mouse X") * Time.deltaTime;
                    // With speen 500, a Mouse X of 2 at a deltaTime of 0.02 gives y = 0.04 and
                    // -0.5 * 0.04 * 500 = -10 degrees. Pre-multiplying applies the turn on top of
                    // the current rotation.
                    itSingMaoModel.transform.localRotation = Quaternion.Euler(0, -0.5f * y * speen, 0f) * itSingMaoModel.transform.localRotation;//绕Y轴旋转         
                }
                else
                {
                    // Clears the stored deltas when the mouse button is not held.
                    y = 0;
                    yy = 0;
                }
            }
        }
    }
    void OnEnable()
    {
        isOpenEquipDetails(false);
        // Slots are only built when none exist, so repeated enables don't add more slots.
        if (equipGameList.Count == 0)
        {
            setItem();
        }
        sendGetAllEquip();
    }
    void sendGetAllEquip()
    {
        JsonCommand cmd = new JsonCommand("role.getAllEquip");
        WW.Log.log("1111111111111111");
        // The reply handler below only logs. Slots receive equipment data only when setItemData is
        // called.
        GameAuxiliary.sendDataWait(cmd, getAllItemhi);
    }
    public bool getAllItemhi(ReceiveData data)
    {

        if (data.isSuccess())
        {
            Log.log("发送获取装备命令");
        }
        return data.isSuccess();
    }
    //向格子中加入装备
    public void setItem()
    {
        Log.log("生成装备道具");
        for (int i = 0; i < euuipItemMax; i++)
        {
            GameObject itGame = null;
            itGame = GameAuxiliary.getPrefab("Global/ui/equipItem");
            // Slots are named 1000 to 1013 from i + 1000.
            itGame.name = (i + 1000).ToString();
            itGame.SetActive(true);
            equipGameList.Add(itGame);
            RectTransform itPar = equipItem.GetComponent<RectTransform>();
            itGame.transform.SetParent(itPar);
            itGame.transform.localScale = new Vector3(1, 1, 1);
            equipItemCon itEquipCon = equipGameList[i].GetComponent<equipItemCon>();
            if (itEquipCon != null)
            {
                // Each slot's wear button starts hidden; init shows it only when equipment is
                // found for that position.
                itEquipCon.setEquiptBool(false);
            }
        }


    }
    //装入数据
    public void setItemData()
    {
        for (int i = 0; i < equipGameList.Count; i++)
        {
            Log.log("---------------------------------向item装备物品item传入信息");
            equipItemCon itCon = equipGameList[i].GetComponent<equipItemCon>();
            if (itCon != null)
            {

                // The slot's list index becomes the posId that equipItemCon.init maps to an
                // equipment position.
                itCon.init(i);
            }
        }
        // Any open details view is closed after the slots are refreshed.
        isOpenEquipDetails(false);
    }

    /// <summary>
    ///  是否打开装备的详情操作
    /// </summary>
    public void isOpenEquipDetails(bool isShow)
    {
        Log.log("是否大开装备详情界面");
        if (isShow)
        {
            // The details prefab is created on the first request and reused afterwards. Hiding
            // only deactivates it.
            if (itGame == null)
            {
                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
                itGame.name = "packDetails";
                RectTransform itPar = equipDetails.GetComponent<RectTransform>();
                itGame.transform.SetParent(itPar);
                itGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itGame.SetActive(true);
            }
            else
            {
                itGame.SetActive(true);
            }
            // The anchored position is set again each time the view is shown.
            itGame.GetComponent<RectTransform>().anchoredPosition = new Vector3(224, -127, 0);
        }
        else
        {
            if (itGame != null)
            {
                itGame.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Holds the details instance; it is null until the first time isOpenEquipDetails(true) runs.
    /// </summary>
    private GameObject itGame;



    public void OnBeginDrag(PointerEventData eventData)
    {
        // Rotation is enabled only when the drag starts on the object named equipBackDrag.
        if (eventData.pointerCurrentRaycast.gameObject.name == "equipBackDrag")
        {
            isXuanZhe = true;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {

    }

    void IEndDragHandler.OnEndDrag(PointerEventData eventData)
    {
        // Any ended drag turns rotation off, whichever object the drag began on.
        isXuanZhe = false;
    }
}
