/*
 * Shows the player's bag as a 60-slot grid with four tab toggles, each filtering a sorted local
 * copy of CQGameVariable.PropDatas. On enable it hides the details popup, rebuilds the copy in
 * packGoodsDic and draws tab 1. The toggles set pagingNum and redraw, and the settle button
 * returns to tab 1. temporaryRemPackGoods and temporaryAddPackGoods change counts only in the
 * local copy, which lasts until setItemList rebuilds it. The close button hides the bag and the
 * backdrop owned by propertyParentCon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;
using System.Reflection;
using WW;

public class independCommonBackPack : MonoBehaviour
{
    /// <summary>
    /// Only the first entry is used; every slot is parented under it.
    /// </summary>
    public List<GameObject> pagingParent;
    public List<Toggle> pagingToggleList;
    public Button finishingButton;

    /// <summary>
    /// Holds the 60 slot objects once they are built; every tab draws into these same slots.
    /// </summary>
    public List<GameObject> pagingItemList_1;
    public List<GameObject> pagingItemList_2;
    public List<GameObject> pagingItemList_3;
    public List<GameObject> pagingItemList_4;

    public GameObject packDetailsParent;
    /// <summary>
    /// The details popup, created on first show and only toggled after that.
    /// </summary>
    GameObject itGame=null;

    /// <summary>
    /// Keyed by item Id. Its order is the display order, and setItemList replaces it with a new,
    /// sorted dictionary.
    /// </summary>
    public Dictionary<int, CQPackData> packGoodsDic = new Dictionary<int, CQPackData>();
    /// <summary>
    /// Values 1 to 4 select a tab; any other value makes pagingPack draw nothing and leaves the
    /// toggles unchanged.
    /// </summary>
    public int pagingNum = 1;


    public Button closeButton;
    public ScrollRect myScroll;

    public void Awake()
    {
        // Toggle indices 0 to 3 map to tabs 1 to 4, so pagingToggleList needs at least four
        // entries or Awake throws.
        pagingToggleList[0].onValueChanged.AddListener(pagingButtonInit_1);
        pagingToggleList[1].onValueChanged.AddListener(pagingButtonInit_2);
        pagingToggleList[2].onValueChanged.AddListener(pagingButtonInit_3);
        pagingToggleList[3].onValueChanged.AddListener(pagingButtonInit_4);
        finishingButton.onClick.AddListener(settleBack);
        if (closeButton != null)
        {
            closeButton.onClick.AddListener(closeButtonInit);
        }
    }


    private void OnEnable()
    {
        // Hide the popup before the redraw, so a reopened bag starts without item details showing.
        setPackDetailsParentBool(false);

        initialize();
    }


    public void initialize()
    {


        // The rebuild must come first, because pagingPack reads only packGoodsDic.
        setItemList();
        
            
        

        pagingNum = 1;

        pagingPack();
    }


    /// <summary>
    /// Rebuilds from the global data and redraws the current tab, unlike initialize, which resets
    /// to tab 1. Any temporary additions or removals are discarded.
    /// </summary>
    public void commadBraek()
    {
        setItemList();


        pagingPack();
    }



    public void settleBack()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // Only switches back to tab 1 and redraws packGoodsDic as it stands; it does not re-read
        // the global data.
        pagingNum = 1;

        pagingPack();
    }


 




    #region 置顶排序
    /// <summary>
    /// Copies every item into packGoodsDic and sorts it with three chained sorts. OrderBy is
    /// stable, so the last sort is the primary key: Quality descending, then StdMode descending,
    /// then InfoData.Id ascending. For example, A(Quality 3, StdMode 100, Id 5), B(3, 100, 2) and
    /// C(1, 20, 1) end up as B, A, C.
    /// </summary>
    public void setItemList()
    {
        if (packGoodsDic != null)
        {
            packGoodsDic.Clear();
        }

        foreach (CQPackData data in CQGameVariable.PropDatas.Values)
        {
            // Add throws if two items share the same Id.
            packGoodsDic.Add(data.Id, data);//ID
        }

  
        packGoodsDic = packGoodsDic.OrderBy(o => o.Value.InfoData.Id).ToDictionary(p => p.Key, o => o.Value);
        packGoodsDic = packGoodsDic.OrderByDescending(o => o.Value.InfoData.StdMode).ToDictionary(p => p.Key, o => o.Value);//StdMode
        packGoodsDic = packGoodsDic.OrderByDescending(o => o.Value.InfoData.Quality).ToDictionary(p => p.Key, o => o.Value);//Quality

    }
    #endregion



    /// <summary>
    /// Acts only when the toggle turns on. The off events that setPiningGameIsShow raises on the
    /// other toggles fall through this check, so the redraw does not recurse.
    /// </summary>
    public void pagingButtonInit_1(bool arg0)
    {

        if (arg0)
        {
            Log.log("pagingNum = 1");
            pagingNum = 1;

    
            pagingPack();
            BriraTroHelper.instance.PlaySound(2);
        }

    }
    public void pagingButtonInit_2(bool arg0)
    {
        if (arg0)
        {
            Log.log("pagingNum = 2");
            pagingNum = 2;

          
            pagingPack();
            BriraTroHelper.instance.PlaySound(2);
        }


    }
    public void pagingButtonInit_3(bool arg0)
    {
        if (arg0)
        {
            Log.log("pagingNum = 3");
            pagingNum = 3;

         
            pagingPack();
            BriraTroHelper.instance.PlaySound(2);
        }
    }
    public void pagingButtonInit_4(bool arg0)
    {
        if (arg0)
        {
            Log.log("pagingNum = 4");
            pagingNum = 4;

       
            pagingPack();
            BriraTroHelper.instance.PlaySound(2);
        }
    }

    /// <summary>
    /// Builds the 60 slots on the first call. Each tab then hides every slot and fills slots in
    /// packGoodsDic order with the items that pass its filter. Tab 1 takes every item.
    /// </summary>
    public void pagingPack()
    {

        if (pagingItemList_1.Count == 0)
        {
            // The slot count matches the cap of 60 below. The two counters always rise together,
            // so the slot index never goes past 59.
            for (int i = 0; i < 60; i++)
            {
                GameObject packGoods = GameAuxiliary.getPrefab("Global/ui/deal/propDalitem");
                packGoods.name = (i + 1000).ToString();
                pagingItemList_1.Add(packGoods);
                RectTransform pagingParentrect = pagingParent[0].GetComponent<RectTransform>();
                packGoods.transform.SetParent(pagingParentrect);
                packGoods.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                packGoods.gameObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        

        if (pagingNum == 1)
        {
            // Mark this tab's toggle on and the others off before drawing.
            setPiningGameIsShow(true, false, false, false);
            for (int i = 0; i < pagingItemList_1.Count; i++)
            {
                propDalitemCon packGoodsCon = pagingItemList_1[i].GetComponent<propDalitemCon>();
                if (packGoodsCon != null)
                {
                    packGoodsCon.setDataView(false);
                }
            }

            int itCount = 0;
            int parfabCount = 0;
            foreach (CQPackData data in packGoodsDic.Values)
            {
                // Once 60 items are shown, later items are skipped, but the loop still runs to the
                // end of the dictionary.
                if (itCount >= 0 && itCount < 60)
                {
                    propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                    if (packGoodsCon != null)
                    {
                        packGoodsCon.setDataView(true);
                        packGoodsCon.init(data, CQGameVariable.itPropDetailsEnumType);
                    }
                    parfabCount++;
                    itCount++;
                }
            }
        }
        else if (pagingNum == 2)
        {
            setPiningGameIsShow(false, true, false, false);
            for (int i = 0; i < pagingItemList_1.Count; i++)
            {
                propDalitemCon packGoodsCon = pagingItemList_1[i].GetComponent<propDalitemCon>();
                if (packGoodsCon != null)
                {
                    packGoodsCon.setDataView(false);
                }
            }
            int itCount = 0;
            int parfabCount = 0;
            foreach (CQPackData data in packGoodsDic.Values)
            {
                if (itCount >= 0 && itCount < 60)
                {
                    // Tab 2 takes StdMode 100 to 111 inclusive.
                    if (data.InfoData.StdMode == 100|| data.InfoData.StdMode == 101||
                     data.InfoData.StdMode == 102|| data.InfoData.StdMode == 103|| data.InfoData.StdMode == 104|| data.InfoData.StdMode == 105||
                     data.InfoData.StdMode == 106|| data.InfoData.StdMode == 107|| data.InfoData.StdMode == 108|| data.InfoData.StdMode == 111||
                     data.InfoData.StdMode == 109 || data.InfoData.StdMode == 110)

                    {
                        propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                        if (packGoodsCon != null)
                        {
                            packGoodsCon.setDataView(true);
                            packGoodsCon.init(data, CQGameVariable.itPropDetailsEnumType);
                        }
                        parfabCount++;
                        itCount++;
                    }
                }
            }
        }
        else if (pagingNum == 3)
        {
            setPiningGameIsShow(false, false, true, false);
            for (int i = 0; i < pagingItemList_1.Count; i++)
            {
                propDalitemCon packGoodsCon = pagingItemList_1[i].GetComponent<propDalitemCon>();
                if (packGoodsCon != null)
                {
                    packGoodsCon.setDataView(false);
                }
            }
            int itCount = 0;
            int parfabCount = 0;
            foreach (CQPackData data in packGoodsDic.Values)
            {
                if (itCount >= 0 && itCount < 60)
                {
                    // Tab 3 takes StdMode 20 to 24.
                    if (data.InfoData.StdMode == 20 || data.InfoData.StdMode == 21 ||
                     data.InfoData.StdMode == 22 || data.InfoData.StdMode == 23 || data.InfoData.StdMode == 24)

                    {
                        propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                        if (packGoodsCon != null)
                        {
                            packGoodsCon.setDataView(true);
                            packGoodsCon.init(data, CQGameVariable.itPropDetailsEnumType);
                        }
                        parfabCount++;
                        itCount++;
                    }
                }
            }
        }
        else if (pagingNum == 4)
        {
            setPiningGameIsShow(false, false, false,true);
            for (int i = 0; i < pagingItemList_1.Count; i++)
            {
                propDalitemCon packGoodsCon = pagingItemList_1[i].GetComponent<propDalitemCon>();
                if (packGoodsCon != null)
                {
                    packGoodsCon.setDataView(false);
                }
            }
            int itCount = 0;
            int parfabCount = 0;
            foreach (CQPackData data in packGoodsDic.Values)
            {
                if (itCount >= 0 && itCount < 60)
                {
                    // Tab 4 excludes 20 to 24, 100 to 108 and 111. It does not exclude 109 and
                    // 110, so those items show on both tab 2 and tab 4.
                    if (data.InfoData.StdMode != 100 && data.InfoData.StdMode != 101 &&
                        data.InfoData.StdMode != 102 && data.InfoData.StdMode != 103 &&
                        data.InfoData.StdMode != 104 && data.InfoData.StdMode != 105 &&
                        data.InfoData.StdMode != 106 && data.InfoData.StdMode != 107 &&
                        data.InfoData.StdMode != 108 && data.InfoData.StdMode != 111 &&
                        data.InfoData.StdMode != 20 && data.InfoData.StdMode != 21 &&
                        data.InfoData.StdMode != 22 && data.InfoData.StdMode != 23 && data.InfoData.StdMode != 24)


                    {
                        propDalitemCon packGoodsCon = pagingItemList_1[parfabCount].GetComponent<propDalitemCon>();
                        if (packGoodsCon != null)
                        {
                            packGoodsCon.setDataView(true);
                            packGoodsCon.init(data, CQGameVariable.itPropDetailsEnumType);
                        }
                        parfabCount++;
                        itCount++;
                    }
                }
            }
        }



    }

    /// <summary>
    /// Sets each toggle's isOn and disables the selected one, so it cannot be clicked off. Each
    /// value that changes raises onValueChanged; the handlers act only on true.
    /// </summary>
    public void setPiningGameIsShow(bool isShow_1, bool isShow_2, bool isShow_3,bool isShow_4)
    {
        pagingToggleList[0].isOn = isShow_1;
        pagingToggleList[1].isOn = isShow_2;
        pagingToggleList[2].isOn = isShow_3;
        pagingToggleList[3].isOn = isShow_4;

        pagingToggleList[0].enabled = !isShow_1;
        pagingToggleList[1].enabled = !isShow_2;
        pagingToggleList[2].enabled = !isShow_3;
        pagingToggleList[3].enabled = !isShow_4;
    }




    #region 装备弹窗
    /// <summary>
    /// The first show creates the popup under packDetailsParent, and later calls only toggle it.
    /// Hiding before it exists does nothing.
    /// </summary>
    public void setPackDetailsParentBool(bool isShow)
    {
        if (isShow)
        {
            if (itGame == null)
            {


                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
                itGame.name = "packDetails";
                RectTransform pagingParentrect = packDetailsParent.GetComponent<RectTransform>();
                itGame.transform.SetParent(pagingParentrect);
                itGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itGame.SetActive(true);

                #region MyRegion
                RectTransform pagingguide1rect = itGame.GetComponent<RectTransform>();


                // The edge calls leave the size at zero. After the anchors are set to the full 0
                // to 1 range and the position to zero, the popup exactly fills its parent.
                pagingguide1rect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 0);//左
                pagingguide1rect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0, 0);//右
                pagingguide1rect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 0);//上
                pagingguide1rect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 0);//下
                pagingguide1rect.anchorMin = new Vector2(0, 0);
                pagingguide1rect.anchorMax = new Vector2(1, 1);
                pagingguide1rect.anchoredPosition3D = new Vector3(0, 0, 0);
                pagingguide1rect.localScale = new Vector3(1, 1, 1);
                pagingguide1rect.pivot = new Vector2(0.5f, 0.5f); //设置自身的轴心点为中心点
                #endregion
            }
            else
            {
                itGame.SetActive(true);
            }
        }
        else
        {
            if (itGame != null)
            {
                itGame.SetActive(false);
            }
        }
    }
    #endregion


    #region 临时添加和移除
    /// <summary>
    /// MemberwiseClone makes a shallow copy, so reference-typed members such as InfoData stay
    /// shared with the source.
    /// </summary>
    internal static CQPackData copyPackData(CQPackData src)
    {
        return (CQPackData)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(src, null);
    }
    /// <summary>
    /// 临时扣取背包物品
    /// </summary>
    /// <param name="it"></param>
    /// <param name="itNum"></param>
    public void temporaryRemPackGoods(CQPackData it, int itNum)
    {
        if (packGoodsDic.ContainsKey(it.Id))
        {
            // Example: a stored count of 5 minus 3 leaves a copy with Num 2, while minus 5 or more
            // removes the entry. An unknown Id changes nothing. Neither this method nor
            // temporaryAddPackGoods redraws, so pagingPack must run afterwards to show the change.
            if ((packGoodsDic[it.Id].Num - itNum) > 0){

                // After setItemList, the entries are the same objects held in
                // CQGameVariable.PropDatas. Copying before subtracting keeps the global count
                // unchanged.
                packGoodsDic[it.Id] = copyPackData(packGoodsDic[it.Id]);
                packGoodsDic[it.Id].Num -= itNum;
            }
            else
            {
                Log.log("移除全部数量");
                packGoodsDic.Remove(it.Id);
            }
        }
    }
    /// <summary>
    ///临时添加背包物品
    /// </summary>
    /// <param name="it"></param>
    public void temporaryAddPackGoods(CQPackData it)
    {
        if (packGoodsDic.ContainsKey(it.Id))
        {
            // Copy first, as in the removal path, so the shared object's Num stays as it was.
            packGoodsDic[it.Id] = copyPackData(packGoodsDic[it.Id]);
            packGoodsDic[it.Id].Num += it.Num;
        }
        else
        {
            // A new Id stores the passed object itself, not a copy.
            packGoodsDic.Add(it.Id,it);//ID
        }
    }
    #endregion

    #region 关闭按钮

    /// <summary>
    /// Plays the button sound and hides the bag backdrop on whichever propertyParentCon the scene
    /// has. It then deactivates this bag, so the next activation runs OnEnable again.
    /// </summary>
    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        propertyParentCon propertyParent = FindObjectOfType<propertyParentCon>();
        if (propertyParent != null)
        {
            propertyParent.setPackBack(false);
        }
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
    #endregion

}
