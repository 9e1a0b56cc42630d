/*
 * Switches between a character panel and a bag panel, each created from a prefab inside itSingItem
 * on first use. The bag button always asks the server for all items and, on success, creates or
 * reactivates the bag and shows its backdrop. The character button sets the global detail-view
 * type and asks for items only when none are held locally. It then creates or shows the character
 * panel and its backdrop. Start hides both backdrops, and independCommonBackPack hides the bag
 * backdrop when it closes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.EventSystems;
using WW;

public class propertyParentCon : MonoBehaviour
{
    public Image charback;
    public Image packBack;

    /// <summary>
    /// The shared parent that both panels are stretched to fill.
    /// </summary>
    public GameObject itSingItem;
    GameObject itSingAttri;
    GameObject itSingPackBack;
    // Start is called before the first frame update
    void Start()
    {
        setCharBack(false);
        setPackBack(false);
    }


    //属性按钮单击
    public void openCharbackButton()
    {
        Log.log("属性界面");
      
        // independCommonBackPack passes this value to every slot it fills. The bag button never
        // resets it, so it stays in effect for later bag views.
        CQGameVariable.itPropDetailsEnumType = propDetailsEnumType.propDetailsPack;
        sendGetItemEquip();
        
    }

    public void openPackBackButton()
    {
        Log.log("背包界面");
        sendGetAllItem();

    }


    #region 背包管理

    #region
    /// <summary>
    /// 发送接受所有道具
    /// </summary>
    public void sendGetAllItem()
    {
        // Unlike sendGetItemEquip, this always sends a request, even when items are already held.
        GameAuxiliary.sendDataWait(new JsonCommand("role.getAllItem"), sendGetAllItemBreak);

    }
    public bool sendGetAllItemBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // On a failed reply nothing is created or shown, and the return value reports the
            // failure.
            if (itSingPackBack == null)
            {


                itSingPackBack = GameAuxiliary.getPrefab("Global/ui/backPack/independCommonBackPack");

                #region MyRegion

                RectTransform pagingguide1rect = itSingItem.GetComponent<RectTransform>();
                itSingPackBack.transform.SetParent(pagingguide1rect);

                // The same variable now points to the new bag's rect, which is stretched to fill
                // itSingItem.
                pagingguide1rect = itSingPackBack.GetComponent<RectTransform>();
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
                // If the bag was closed, reactivating it runs its OnEnable, which rebuilds the
                // item list and returns to tab 1.
                itSingPackBack.SetActive(true);
            }

            setPackBack(true);
        }


        return data.isSuccess();
    }


    #endregion

    #endregion



    #region 属性管理

    public void sendGetItemEquip()
    {
        // When items are already held, the panel opens at once without a round trip.
        if (CQGameVariable.PropDatas.Count <= 0)
        {
            GameAuxiliary.sendDataWait(new JsonCommand("role.getAllItem"), sendGetItemEquipBreak);
        }
        else
        {
            openEquip();
        }
    }

    #region
    public bool sendGetItemEquipBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("获取所有装备 和道具");


            openEquip();


        }




        return data.isSuccess();
    }
    #endregion


    /// <summary>
    /// 刷新固有属性显示
    /// </summary>
    private void openEquip()
    {
        // Created once and kept; later calls only reactivate it.
        if (itSingAttri == null)
        {
            itSingAttri = GameAuxiliary.getPrefab("Global/ui/backPack/character");

            #region MyRegion

            RectTransform pagingguide1rect = itSingItem.GetComponent<RectTransform>();
            itSingAttri.transform.SetParent(pagingguide1rect);

            pagingguide1rect = itSingAttri.GetComponent<RectTransform>();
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

        // Activated on every call, so a hidden panel comes back as well.
        itSingAttri.SetActive(true);

        setCharBack(true);

    }
    #endregion



    public void setCharBack(bool isShow)
    {
        charback.gameObject.SetActive(isShow);

    }
    /// <summary>
    /// Toggles the backdrop image's whole GameObject, not just the Image component.
    /// </summary>
    public void setPackBack(bool isShow)
    {
        packBack.gameObject.SetActive(isShow);

    }
}
