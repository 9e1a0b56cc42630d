/*
 * Fills the server list panel from GameLoadInitial.serverDic using severItemList, a pool of row
 * objects. Rows are reused by index, and the pool grows by loading the severListItem prefab when
 * more are needed. There are two views: the last-used server only, and every server in the
 * dictionary. Each row shown gets its data through severListItemCon.init, which later reports the
 * chosen id to LoginCon_1. Awake wires whichever buttons are assigned and opens the last-used
 * view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class severListCon : MonoBehaviour
{

    #region --------服务器界面的按钮--------------
    public Button mySeverButton; //2019-04-09 我的服务器
    public Button recommendSecrerButton; //2019-04-09 推荐的服务器
    public Button oneToTenButton; //2019-04-09 1-10区的服务器
    #endregion

    public Text tujianfuwuqiText;
    public Text zuhoudengluText;

    public List<GameObject> severItemList;
    public GameObject severConter;


    // Use this for initialization
    void Awake()
    {
        if (mySeverButton != null)
        {
            mySeverButton.onClick.AddListener(mySeverButtonInit);
        }
        if (oneToTenButton != null)
        {
            oneToTenButton.onClick.AddListener(oneToTenButtonInit);
        }
        mySeverButtonInit();
    }

    public void OnEnable()
    {
        // Shows the LanIp of the last-used server when that id exists in serverDic; otherwise the
        // text keeps its previous value.
        if (GameLoadInitial.serverDic.ContainsKey(GameLoadInitial.lastServerId))
        {
            zuhoudengluText.text = GameLoadInitial.serverDic[GameLoadInitial.lastServerId].LanIp;
        }
    }

    #region--------2019-04-09 服务器界面的初始化--------------
    /// <summary>
    /// 点击我的服务器按钮时的数据初始化
    /// </summary>
    public void mySeverButtonInit()
    {
        // Both views start by hiding the whole pool, so rows left from the other view do not stay
        // visible.
        for (int i = 0; i < severItemList.Count; i++)
        {
            severItemList[i].SetActive(false);
        }
        int currentIndex = 0;
        int mySeverCount = 1;
        // Runs once, for the last-used server; if its id is not in serverDic, no row is shown.
        for (int i = 0; i < mySeverCount; ++i)
        {
            if (GameLoadInitial.serverDic.ContainsKey(GameLoadInitial.lastServerId))
            {
                GameObject item = null;
                if (currentIndex < severItemList.Count)
                {
                    item = severItemList[currentIndex];
                }
                else
                {
                    item = GameAuxiliary.getPrefab("Global/ui/log/severListItem");
                    severItemList.Add(item);
                }

                item.transform.SetParent(severConter.GetComponent<RectTransform>());
                item.SetActive(true);
                item.transform.localScale = new Vector3(1, 1, 1);
                item.transform.localPosition = new Vector3(0, 0, 0);
                ServerData serverData = null;
                serverData = GameLoadInitial.serverDic[GameLoadInitial.lastServerId];
                severListItemCon severData = item.GetComponent<severListItemCon>();
                if (severData != null)
                {
                    // The server's Id is passed as the count that the row later sends to
                    // selecLt_2.
                    severData.init(serverData, serverData.Id, serverData.Name);
                }
            }
            currentIndex++;
        }


    }

    public void recommendSecrerButtonInit()
    {

    }

    /// <summary>
    /// 1-10区服务器
    /// </summary>
    public void oneToTenButtonInit()
    {
        for (int i = 0; i < severItemList.Count; i++)
        {
            severItemList[i].SetActive(false);
        }
        int currentIndex = 0;
        // Rows follow the dictionary's enumeration order. Example: a pool of 3 with 5 servers
        // reuses 3 rows, loads 2 new ones and leaves the pool at 5; any surplus rows stay hidden.
        foreach (ServerData item in GameLoadInitial.serverDic.Values)
        {
            GameObject itemobj = null;
            if (currentIndex < severItemList.Count)
            {
                itemobj = severItemList[currentIndex];
            }
            else
            {
                itemobj = GameAuxiliary.getPrefab("Global/ui/log/severListItem");
                severItemList.Add(itemobj);
            }

            itemobj.transform.SetParent(severConter.GetComponent<RectTransform>());
            itemobj.SetActive(true);
            itemobj.transform.localScale = new Vector3(1, 1, 1);
            itemobj.transform.localPosition = new Vector3(0, 0, 0);
            currentIndex++;
            severListItemCon severData = itemobj.GetComponent<severListItemCon>();
            if (severData != null)
            {
                severData.init(item, item.Id, item.Name);
            }

        }
    }
    #endregion
    


}
