/*
 * Controls the collapsible chat strip on the main view. Start expands the strip, wires the buttons
 * and triggers the initial fill of the mainViewChatScrll list. setSendStr only asks that list to
 * append, ignoring its argument. The open button forwards to mainInterface.chatButtonInit.
 * Retracting slides mainViewChatMove 195 units left in this object's local space and shows the
 * spread button. Spreading hides that button and slides the strip back to this object's origin.
 * crateSendStr instead instantiates a separate item per message under liaotianAlItem.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

using WW.UI;
using WW;
using RENNOTIA;

/// <summary>
/// 系统公告脚本
/// </summary>


public class mainViewChatCon : MonoBehaviour
{
    public List<GameObject> liaotianAllList;
    public GameObject liaotianAlItem;
    public Scrollbar nyScroll;
    public GameObject mainViewScrll;
    public Button openChatViewButton;
    public GameObject mainViewChatMove;
    public Button retractChatButton;
    public Button spreadChatButton;

    void Start()
    {
        // Runs before the button listeners are attached, so the strip starts in its expanded state
        // with the spread button hidden.
        spreadChatInit();

        if (this.openChatViewButton != null)
        {
            this.openChatViewButton.onClick.AddListener(this.openChatViewButtonInit);
        }
        if (this.mainViewScrll != null)
        {
            // Assumes the assigned scroll object carries a mainViewChatScrll component.
            this.mainViewScrll.GetComponent<mainViewChatScrll>().on_res();
        }
        if (this.retractChatButton != null)
        {
            this.retractChatButton.onClick.AddListener(this.retractChatInit);
        }
        if (this.spreadChatButton != null)
        {
            this.spreadChatButton.onClick.AddListener(this.spreadChatInit);
        }
    }

    public void setSendStr(roleChatRceData chatData)
    {
        this.resInit();
    }



    public void resInit()
    {
        this.mainViewScrll.GetComponent<mainViewChatScrll>().on_resAdd();
    }

    public void openChatViewButtonInit()
    {
        Log.log("打开聊天界面");
        mainInterface itmainInterface = UnityEngine.Object.FindObjectOfType<mainInterface>();
        if (itmainInterface != null)
        {
            itmainInterface.chatButtonInit();
        }
    }

    public void crateSendStr(roleChatRceData chatData)
    {
        GameObject chatItem = null;
        chatItem = GameAuxiliary.getPrefab("Global/ui/chat/mainChatItem");
        // Each call creates a new item from the prefab and keeps it in liaotianAllList; no pooled
        // object is reused.
        liaotianAllList.Add(chatItem);

        RectTransform mapListContent = this.liaotianAlItem.GetComponent<RectTransform>();
        chatItem.transform.SetParent(mapListContent);
        chatItem.transform.localPosition = new Vector3(0, 0, 0);
        chatItem.transform.localScale = new Vector3(1, 1, 1);

        mainChatItemCon chatItemCon = chatItem.GetComponent<mainChatItemCon>();
        if (chatItemCon != null)
        {
            chatItemCon.initText(chatData);
        }
    }

    private void onBottom()
    {
        this.nyScroll.value = 1;
    }

    public void retractChatInit()
    {
        // The target is given in this object's local space and converted to world space. For
        // example, (-195, 0, 0) local becomes a world point 195 local units to the left, which the
        // 0.3 s iTween move then uses.
        Vector3 ittarPos = new Vector3(-195, 0, 0);
        Vector3 my_ittarPos = this.gameObject.transform.TransformPoint(ittarPos);

        iTween.MoveTo(mainViewChatMove, iTween.Hash("time", 0.3f, "position", my_ittarPos));

        // Only the spread button is toggled here; the retract button stays as it was.
        this.spreadChatButton.gameObject.SetActive(true);

    }

    public void spreadChatInit()
    {
        this.spreadChatButton.gameObject.SetActive(false);
        // The local origin of this object is the expanded position, so the strip returns to where
        // it sits relative to its parent.
        Vector3 ittarPos = new Vector3(0, 0, 0);
        Vector3 my_ittarPos = this.gameObject.transform.TransformPoint(ittarPos);
        iTween.MoveTo(mainViewChatMove, iTween.Hash("time", 0.3f, "position", my_ittarPos));
    }
}
