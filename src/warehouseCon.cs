/*
 * Runs the warehouse window: a 60-slot grid of stored goods, an item details view, and moves
 * between bag and warehouse. OnEnable requests role.getAllItemWare, hides the details view, sets
 * item details to warehouse-bag mode and shows the attached bag. setItemPos draws the grid from
 * CQGameVariable.allWareItems and is reached through initialize, commadBraek, the page toggles and
 * storageAccomplish. storageInit and takeOutInit send a move request with an item id. Their
 * callbacks redraw the warehouse, and for takeOutInit the bag as well.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using WW;
using LitJson;

/// <summary>
/// 厂库界面
/// </summary>
public class warehouseCon : MonoBehaviour {

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Button closeButton;
    /// <summary>
    /// 道具实例
    /// </summary>
    public GameObject itHouseItem;
    /// <summary>
    /// 实例列表
    /// </summary>
    public List<GameObject> houseItemList = new List<GameObject>();

    /// <summary>
    /// 道具实例
    /// </summary>
    public GameObject itPackItem;
    /// <summary>
    /// 实例列表
    /// </summary>
    public List<GameObject> packItemList = new List<GameObject>();

    /// <summary>
    /// The four page toggles in page order; setPiningGameIsShow indexes them 0 to 3.
    /// </summary>
    public List<Toggle> pagingToggleList = new List<Toggle>();

    /// <summary>
    /// 装备界面
    /// </summary>
    GameObject itGame = null;
    /// <summary>
    /// 厂库整理按钮
    /// </summary>
    public Button houseSettleButton;

    /// <summary>
    /// 道具详情父类
    /// </summary>
    public GameObject itPackDetails;

    
    /// <summary>
    /// 分页数 1 是装备
    /// </summary>
    public int pagingNum = 1;
    /// <summary>
    /// 分页列表2-4
    /// </summary>
    public List<GameObject> pagingItemList_1 = new List<GameObject>();

    public GameObject pagingParent;


    void Awake()
    {

        
    }
    // Use this for initialization
    void OnEnable()
    {
        //关闭按钮
        closeButton.onClick.AddListener(closeButtonInit);

        // Asks the server for the warehouse's goods; roleChatBrake only reports whether the
        // request succeeded.
        sendRoleChat();

        //设置道具详情的界面隐藏
        setPackDetails(false,1 );

        // The warehouse's bag opens its goods in the warehouse mode.
        CQGameVariable.itPropDetailsEnumType = propDetailsEnumType.propDetailsHousePack;
        //防止背包和交易所背包同时出现
        if (transform.Find("independCommonBackPack") != null) {
            // Finds the bag child by name and activates it when it is present.
            transform.Find("independCommonBackPack").gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// 槽位对换重构
    /// </summary>
    public void initialize()
    {
        // Resets to page 1 before drawing.
        pagingNum = 1;
        pagingPack();
    }

    /// <summary>
    /// 刷新道具
    /// </summary>
    public void commadBraek()
    {
        //分页界面显示   交易厂库全部物品
        pagingPack();
    }

    /// <summary>
    /// 分页消息
    /// </summary>
    public void pagingButtonInit_1(bool arg0)
    {
        // Only a toggle switching on triggers a redraw; a toggle switching off returns without
        // doing anything.
        if (arg0 == true)
        {
            //分页编号
            pagingNum = 1;
            pagingPack();
        }
    }
    /// <summary>
    /// 分页消息
    /// </summary>
    public void pagingButtonInit_2(bool arg0)
    {
        if (arg0 == true)
        {
            //分页编号
            pagingNum = 2;
            pagingPack();
        }
    }
    /// <summary>
    /// 分页消息
    /// </summary>
    public void pagingButtonInit_3(bool arg0)
    {
        if (arg0 == true)
        {
            //分页编号
            pagingNum = 3;
            pagingPack();
        }
    }
    /// <summary>
    /// 分页消息
    /// </summary>
    public void pagingButtonInit_4(bool arg0)
    {
        if (arg0 == true)
        {
            //分页编号
            pagingNum = 4;
            pagingPack();
        }
    }


    /// <summary>
    /// 分页的物品
    /// </summary>
    public void pagingPack()
    {
        //物品放入物品框
        setItemPos();
    }

    /// <summary>
    /// 分页设置物品
    /// </summary>
    public void setItemPos()
    {
        // The 60 slots are created once, on the first draw, and reused afterwards. They are named
        // 1000 to 1059 and reset to the parent's origin at unit scale.
        if (pagingItemList_1.Count == 0)
        {
            for (int i = 0; i < 60; i++)
            {
                GameObject duWuItem = null;

                duWuItem = GameAuxiliary.getPrefab("Global/ui/deal/propDalitem");
                duWuItem.name = (i + 1000).ToString();

                //添加到第一个子集合
                pagingItemList_1.Add(duWuItem);

                //添加到内容框中
                RectTransform parent = pagingParent.GetComponent<RectTransform>();
                duWuItem.transform.SetParent(parent);

                //重置位置和缩放
                duWuItem.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                duWuItem.gameObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        //隐藏所有
        for (int i = 0; i < pagingItemList_1.Count; i++)
        {

             // Every slot is cleared first, so slots past the last stored item stay empty.
             propDalitemCon nounWare = pagingItemList_1[i].GetComponent<propDalitemCon>();
                if (nounWare != null)
                {
            //初始化现实界面
                     nounWare.setDataView(false);
                }
        }

        //打开拥有的记载框
        int ii, ji;
        ji = 0;
        ii = 0;

        // Fills slots in the dictionary's enumeration order. ii and ji advance together, so entry
        // n goes to slot n. Entries past the 60th are enumerated but not drawn: with 65 goods,
        // slots 0 to 59 are filled and five are skipped.
        foreach (CQPackData role in CQGameVariable.allWareItems.Values)
        {
            if (ii >= 0 && ii < 60)
            {
                propDalitemCon guildWare = pagingItemList_1[ji].GetComponent<propDalitemCon>();
                if (guildWare != null)
                {
                    //初始化现实界面
                    guildWare.setDataView(true);
                    guildWare.init(role, propDetailsEnumType.propDetailsHouse);
                }
                ji++;
                ii++;
            }
        }
    }

    /// <summary>
    /// 登入界面
    /// </summary>
    public void setHouseItem()
    {
    }

    /// <summary>
    /// 设置装备界面
    /// </summary>
    public void setPackDetails(bool isShow, int typeCount)
    {
        // The details view is created on first show and added to packItemList. After that it is
        // only shown or hidden.
        if (isShow == true)
        {
            if (itGame == null)
            {
                //复制取得装备界面
                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
                itGame.name = "packDetails";
                //添加集合
                packItemList.Add(itGame);

                RectTransform parent = itPackDetails.GetComponent<RectTransform>();
                itGame.transform.SetParent(parent);

                itGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);

                // Zero insets on all four edges, anchors from (0,0) to (1,1) and a centred pivot
                // stretch the view to fill itPackDetails exactly.
                RectTransform freeTransform = itGame.GetComponent<RectTransform>();
                freeTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 0);
                freeTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0, 0);
                freeTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 0);
                freeTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 0);

                freeTransform.anchorMin = new Vector2(0, 0);
                freeTransform.anchorMax = new Vector2(1, 1);
                freeTransform.anchoredPosition = new Vector3(0, 0, 0);
                freeTransform.localScale = new Vector3(1, 1, 1);
                freeTransform.pivot = new Vector2(0.5f, 0.5f);
            }
            itGame.SetActive(true);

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
    /// 拖动完成
    /// </summary>
    public void storageAccomplish()
    {
        // Runs after a move: hides the details view and redraws the grid from allWareItems as it
        // currently stands.
        setPackDetails(false,0);
        setHouseItem();
        commadBraek();
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置分页的消息开关
    /// </summary>
    public void setPiningGameIsShow(bool isShow_1, bool isShow_2, bool isShow_3, bool isShow_4)
    {
        // Each toggle's on state follows its flag, and a toggle that is on is disabled so it
        // cannot be clicked again. With (true, false, false, false), toggle 0 is on and disabled,
        // and the others are off and clickable. The list must hold at least four toggles.
        pagingToggleList[0].isOn = isShow_1;
        pagingToggleList[1].isOn = isShow_2;
        pagingToggleList[2].isOn = isShow_3;
        pagingToggleList[3].isOn = isShow_4;


        pagingToggleList[0].enabled = !isShow_1;
        pagingToggleList[1].enabled = !isShow_2;
        pagingToggleList[2].enabled = !isShow_3;
        pagingToggleList[3].enabled = !isShow_4;
    }

    /// <summary>
    /// 登录请求  进销存表请求
    /// </summary>
    public void sendRoleChat()
    {
        //客户端发送信息
        JsonCommand boardType = new JsonCommand("role.getAllItemWare");
        GameAuxiliary.sendDataWait(boardType, roleChatBrake);
    }

    /// <summary>
    /// 回调页面进销存
    /// </summary>
    public bool roleChatBrake(ReceiveData data)
    {
        //获取数据
        bool _nowData = data.isSuccess();

        return data.isSuccess();
    }

    /// <summary>
    /// 把背包的道具放进厂库
    /// </summary>
    public void storageInit(int  myItemId) {

        Log.log("从 背包 存储到厂库");
        // Sends the bag item's id; moveToWare redraws the grid on success.
        JsonCommand boardType = new JsonCommand("role.moveToWare");
        boardType.appendParam("itemId",myItemId);
        GameAuxiliary.sendDataWait(boardType, moveToWare);

    }

    /// <summary>
    /// 存储到厂库的回调
    /// </summary>
    public bool moveToWare(ReceiveData data)
    {
        //获取数据
        if (data.isSuccess() == true) {
            // The warehouse is found through the scene rather than through this instance. If no
            // warehouse is active, nothing is redrawn.
            warehouseCon _warehouseCon = FindObjectOfType<warehouseCon>();

            if (_warehouseCon != null)
            {
                _warehouseCon.storageAccomplish();
                
            }
        }



        return data.isSuccess();
    }

    /// <summary>
    /// 把道具从仓库中挪动到背包中
    /// </summary>
    public void takeOutInit(int myItemId)
    {

        Log.log("从仓库取出到背包方法");
        // Sends the warehouse item's id so it moves to the bag.
        JsonCommand boardType = new JsonCommand("role.moveToBag");
        boardType.appendParam("itemId", myItemId);
        GameAuxiliary.sendDataWait(boardType, moveToBag);

    }

    /// <summary>
    /// 从厂库取出到背包的回调
    /// </summary>
    public bool moveToBag(ReceiveData data)
    {
        
        //获取数据
        if (data.isSuccess() == true)
        {
            warehouseCon _warehouseCon = FindObjectOfType<warehouseCon>();
            if (_warehouseCon != null)
            {
                _warehouseCon.storageAccomplish();

            }
            // The bag is redrawn as well, since the item now belongs to it.
            independCommonBackPack _independCommonBackPack = FindObjectOfType<independCommonBackPack>();
            if (_independCommonBackPack != null)
            {
                _independCommonBackPack.commadBraek();

            }
        }

   

        return data.isSuccess();
    }


}
