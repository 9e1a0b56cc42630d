/*
 * Controls the private-chat screen, which shows a column of contact heads and a LoopScrollRect
 * listing the dialogue with the chosen contact. chooseId holds that contact, with 0 meaning none.
 * OnEnable calls chatCon.setNoSendTextType with true when no contact is chosen and false
 * otherwise, rebuilds the heads with setPrivateItem, and reopens the dialogue through
 * setIdChatPrivate. Incoming messages reach setSendStr or setSendOreth, which resize the list.
 * Each dialogue refresh ends with onBottom running 0.2 seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace WW
{
[RequireComponent(typeof(LoopScrollRect))]
[DisallowMultipleComponent]
public class privateChatScreenCon : MonoBehaviour
{
    public GameObject liaotianAlItem;

    public List<GameObject> liaotianAllList;


    public Scrollbar nyScroll;

    public GameObject viewScroll;

    public List<GameObject> privateItemList;

    public GameObject itPrivateParent;

    public Button addOpenButton;
    /// <summary>
    /// 0 means no contact is chosen; any other value is the id of the open private dialogue.
    /// </summary>
    public int chooseId;

    /// <summary>
    /// Awake runs before the first OnEnable, so a fresh screen opens with chooseId at 0. The add
    /// button listener is registered once here, not on every enable.
    /// </summary>
    private void Awake()
    {
        chooseId = 0;
        addOpenButton.onClick.AddListener(addButtonInit);
        chatCon itChat = FindObjectOfType<chatCon>();
        if (itChat != null)
        {
            itChat.setNoSendTextType(false, 0, "");
        }
    }
    /// <summary>
    /// Sets the scrollbar to its end value 1. It is called through Invoke by name, so renaming it
    /// breaks every delayed call.
    /// </summary>
    void onBottom()
    {
        nyScroll.value = 1f;
    }
    void OnEnable()
    {
        GameData.getInstance.getTableByID<cq_info_channel>(TABLE_NAME.cq_info_channel, 5);


        if (chooseId != 0)
        {
            chatCon itChat = FindObjectOfType<chatCon>();
            if (itChat != null)
            {
                itChat.setNoSendTextType(false, 0, "");
            }

            Log.log("chooseId" + chooseId);
        }
        else
        {
            chatCon itChat = FindObjectOfType<chatCon>();
            if (itChat != null)
            {
                itChat.setNoSendTextType(true, 0, "");
            }
        }

        setPrivateItem();
        if (chooseId != 0)
        {
            setIdChatPrivate(chooseId);
        }
    }


    /// <summary>
    /// Both branches point the loop view at the private-item prefab, set totalCount, refill from
    /// index 0 and schedule onBottom. They differ only in the count: the stored dialogue's length,
    /// or 0 when UtilJsonCommandData has no list for privateId. In both cases privateId becomes
    /// chooseId.
    /// </summary>
    public void setIdChatPrivate(int privateId)
    {
        if (UtilJsonCommandData.getPrivateDialogueList(privateId) != null)
        {
            chooseId = privateId;
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianPrivateItem";
            LoopScrollRect loopScrollRect = viewScroll.GetComponent<LoopScrollRect>();
            loopScrollRect.totalCount = UtilJsonCommandData.getPrivateDialogueList(privateId).Count;
            loopScrollRect.RefillCells(0);
            // The 0.2 second delay makes the scroll jump happen after the refill instead of in the
            // same call.
            Invoke("onBottom", 0.2f);
        }
        else
        {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianPrivateItem";
            LoopScrollRect loopScrollRect = viewScroll.GetComponent<LoopScrollRect>();
            // A contact with no stored dialogue yet shows an empty view and is the one sent to.
            chooseId = privateId;
            loopScrollRect.totalCount = 0;
            loopScrollRect.RefillCells(0);
            Invoke("onBottom", 0.2f);
        }
    }



    /// <summary>
    /// Hides every existing head first, so contacts no longer in privateDataList do not stay
    /// visible. Shown heads are then either reactivated or newly created from the headChoose
    /// prefab.
    /// </summary>
    public void setPrivateItem()
    {
        for (int a = 0; a < privateItemList.Count; a++)
        {
            privateItemList[a].SetActive(false);
        }

        int contactIndex = 0;




        Log.log(CQGameVariable.privateDataList.Count);
        int showIndex = 0;
        if (CQGameVariable.privateDataList.Count <= 20)
        {
            showIndex = 0;
        }
        else
        {
            // Only the last 20 contacts in the dictionary's enumeration order are shown. Example:
            // with 25 contacts, showIndex starts at 5, so items 5 to 24 are displayed.
            showIndex = CQGameVariable.privateDataList.Count - 20;
        }

        foreach (privatePlayerData itPrivate in CQGameVariable.privateDataList.Values)
        {

            Log.log("生成玩家私聊选择对象");
            // showIndex advances together with contactIndex once the start index is reached, so
            // every later contact matches. Each head is stored at the slot equal to its enumeration index.
            if (showIndex == contactIndex)
            {
                GameObject headObj = null;
                if (contactIndex < privateItemList.Count)
                {
                    headObj = privateItemList[contactIndex];
                }
                else
                {
                    headObj = GameAuxiliary.getPrefab("Global/ui/chat/headChoose");
                    privateItemList.Add(headObj);

                    
                }

                Log.log("当前私聊id" + itPrivate.Id);
                // The head's name is set to the contact id because setHeadListRead parses names
                // back with int.Parse. Any head in privateItemList whose name is not an integer
                // makes that call throw.
                headObj.name = itPrivate.Id.ToString();
                headObj.SetActive(true);
                headChooseCon itConn = headObj.GetComponent<headChooseCon>();
                if (itConn != null)
                {
                    itConn.init(itPrivate, chooseId);
                }

                RectTransform ihtRectMes = itPrivateParent.GetComponent<RectTransform>();

                // SetParent keeps the world position by default, so local position and scale are
                // reset right after reparenting.
                headObj.transform.SetParent(ihtRectMes);

                headObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                headObj.gameObject.transform.localScale = new Vector3(1, 1, 1);

                showIndex++;
            }
            contactIndex++;
        }


    }


    /// <summary>
    /// Walks every head, hidden ones included, and calls isReadPlay with the id stored in its name.
    /// </summary>
    public void setHeadListRead()
    {
        for (int a = 0; a < privateItemList.Count; a++)
        {
            headChooseCon itConn = privateItemList[a].GetComponent<headChooseCon>();
            if (itConn != null)
            {

                itConn.isReadPlay(int.Parse(privateItemList[a].name));


            }
        }
    }
    /// <summary>
    /// Only a message whose RoleId equals chooseId resizes the visible list; messages from other
    /// contacts change nothing here. totalCount is updated without calling RefillCells.
    /// </summary>
    public void setSendStr(roleChatRceData chatData)
    {

        if (chooseId == chatData.RoleId)
        {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianPrivateItem";
            viewScroll.GetComponent<LoopScrollRect>().totalCount = UtilJsonCommandData.getPrivateDialogueList(chooseId).Count;

            Invoke("onBottom", 0.2f);

        }
    }

    /// <summary>
    /// Unlike setSendStr, this compares no role id and always resizes for chooseId, so it expects a
    /// dialogue list to exist for chooseId.
    /// </summary>
    public void setSendOreth(roleChatRceData chatData)
    {
        viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianPrivateItem";
        viewScroll.GetComponent<LoopScrollRect>().totalCount = UtilJsonCommandData.getPrivateDialogueList(chooseId).Count;
        Invoke("onBottom", 0.2f);
    }

    /// <summary>
    /// 打开按钮添加对象用的
    /// </summary>
    public void addButtonInit()
    {
        Log.log("打开添加私聊对象按钮");
        // Opens the add-contact flow only when the player's level reaches LevelLimit from row 5 of
        // the channel table. For example, with a limit of 10, level 9 does nothing and level 10
        // calls setBoolPrivateChatAdd(true). If no chatCon is found, nothing happens either.
        cq_info_channel ihtChannel = GameData.getInstance.getTableByID<cq_info_channel>(TABLE_NAME.cq_info_channel, 5);

        if (CQGameVariable._cqRoleBase.Level >= ihtChannel.LevelLimit)
        {
            chatCon ihtChat = FindObjectOfType<chatCon>();
            if (ihtChat != null)
            {
                ihtChat.setBoolPrivateChatAdd(true);
                Log.log("打开添加私聊对象按钮111");
            }
        }

    }
}
}
