/*
 * Controls the friend list panel: it loads friends, fills the scroll list and runs the actions
 * offered for one chosen friend. Each time the panel is enabled it hides the operation popup. It
 * then either sends team.viewFriends, whose success rebuilds the list, or, with textData set,
 * fills CQGameVariable.friendDataList with ten sample entries. create copies friendDataList into
 * friendDataScrllList and calls friendScroll.on_res. friendItemCon rows call friendOperationInit
 * and setFriendOperationBool to choose a friend and open the popup. Private chat, team invite and
 * delete then act on that stored friend.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class friendCon : MonoBehaviour
{
    public GameObject scrollGame;

    public Button closeButton;

    public Button addFriendButton; //添加好友

    public Button cloosetFriendOperation;

    public GameObject friendOperation;

    public Button privateChatButton;//私聊

    public Button formTeamButton;//组队

    public Button delFriendButton;

    /// <summary>
    /// Holds the friend last chosen through friendOperationInit and stays null until a row is
    /// clicked; delFriendButtonInit checks for null before sending.
    /// </summary>
    private friendData myFriendData;

    /// <summary>
    /// When true, OnEnable builds local sample data instead of sending the server request.
    /// </summary>
    public bool textData;

    void Awake()
    {

        // Each button is optional, and a listener is added only when its reference is assigned.
        if (this.closeButton != null)
        {
            this.closeButton.onClick.AddListener(closeButtonInit);
        }
        if (this.addFriendButton != null)
        {
            this.addFriendButton.onClick.AddListener(addFriendButtonInit);
        }
        if (this.privateChatButton != null)
        {
            this.privateChatButton.onClick.AddListener(privateChatButtonInit);
        }
        if (this.formTeamButton != null)
        {
            this.formTeamButton.onClick.AddListener(formTeamButtonInit);
        }
        if (this.delFriendButton != null)
        {
            this.delFriendButton.onClick.AddListener(delFriendButtonInit);
        }
        if (this.cloosetFriendOperation != null)
        {
            this.cloosetFriendOperation.onClick.AddListener(cloosetFriendOperationInit);
        }
    }

    void OnEnable()
    {
        // The popup is hidden first so a reopened panel starts without an action popup left from a
        // previous choice.
        setFriendOperationBool(false);
        if (!textData)
        {
            sendViewFriends();
        }else
        {
            create();
        }
    }

    public void create()
    {
        if (textData)
        {
            // Sample mode writes ids 0 to 9, named "name0" to "name9", with job 1 and level equal
            // to the id. Existing ids are overwritten, so repeated enables add no duplicates.
            for (int i = 0; i < 10; i++)
            {
            friendData myFriendDatatext = new friendData();
            myFriendDatatext.Id = i;
            myFriendDatatext.Job = 1;
            myFriendDatatext.Name = "name" + i;
            myFriendDatatext.Level = i;

                if (CQGameVariable.friendDataList.ContainsKey(myFriendDatatext.Id))
                {
                    CQGameVariable.friendDataList[myFriendDatatext.Id] = myFriendDatatext;
                }
                else
                {
                    CQGameVariable.friendDataList.Add(myFriendDatatext.Id, myFriendDatatext);
                }
            }
        }

        
        // The scroll list is cleared and refilled on every call, in the dictionary's enumeration
        // order. If the list is null nothing is copied, but on_res is still called.
        if (CQGameVariable.friendDataScrllList != null)
        {
            CQGameVariable.friendDataScrllList.Clear();
            foreach (friendData myitem in CQGameVariable.friendDataList.Values)
            {
                CQGameVariable.friendDataScrllList.Add(myitem);
            }
        }
        
        // scrollGame must carry a RENNOTIA.friendScroll component. on_res is called only after
        // friendDataScrllList is refilled, and friendItemCon rows read that list by index.
        scrollGame.GetComponent<RENNOTIA.friendScroll>().on_res();
    }
    //保存当前点击的朋友
    public void friendOperationInit(friendData itFriendData)
    {
        myFriendData = itFriendData;
    }

    public void cloosetFriendOperationInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        setFriendOperationBool(false);
    }

    public void setFriendOperationBool(bool isShow)
    {
        friendOperation.SetActive(isShow);
    }

    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void addFriendButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // mainInterface is found by scene search on each click; if none exists, nothing happens.
        mainInterface main = GameObject.FindObjectOfType<mainInterface>();
        if (main != null)
        {
            main.creatAddFriend();
        }
    }

    public void privateChatButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        Log.log("点击私聊");
        // Private chat runs in this order: open chat through mainInterface, switch chatCon to
        // private mode, register the friend as a private partner, select it in
        // privateChatScreenCon, then close this panel. Each scene lookup is skipped when its
        // object is absent.
        mainInterface main = GameObject.FindObjectOfType<mainInterface>();
        if (main != null)
        {
            main.chatButtonInit();
        }
        chatCon _chatCon = GameObject.FindObjectOfType<chatCon>();
        if (_chatCon != null)
        {
            _chatCon.openPrivateType();
        }
        privatePlayerData myData = new privatePlayerData();
        myData.Id = myFriendData.Id;
        myData.Name = myFriendData.Name;
        // Only the id, name and job come from the friend; the guild name is set to an empty
        // string.
        myData.GuildName = "";
        myData.JobId = myFriendData.Job;
        UtilJsonCommandData.addPrivatePlayerData(myData.Id, myData);
        privateChatScreenCon pt = GameObject.FindObjectOfType<privateChatScreenCon>();
        if (pt != null)
        {
            pt.chooseId = myFriendData.Id;
            pt.setPrivateItem();
            // An id of 0 still becomes chooseId but is not passed to setIdChatPrivate.
            if (myFriendData.Id != 0)
            {
                pt.setIdChatPrivate(myFriendData.Id);
            }
        }
        closeButtonInit();
    }

    public void formTeamButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // On a successful invite reply, only the operation popup is closed.
        invitaTeam(myFriendData.Id);
    }

    public void delFriendButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        if (myFriendData != null)
        {
            sendDelFriends(myFriendData.Id);
        }
    }

    public void sendViewFriends()
    {

        JsonCommand command = new JsonCommand("team.viewFriends");
        // The handler does not read the reply payload. create rebuilds from
        // CQGameVariable.friendDataList as it stands when the reply arrives.
        GameAuxiliary.sendDataWait(command, sendConfirmStallBreak);
    }

    public bool sendConfirmStallBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("请求好友列表");
            create();
        }
        return data.isSuccess();
    }

    public void sendDelFriends(int id)
    {

        JsonCommand command = new JsonCommand("team.delFriends");
        command.appendParam("id", id);
        GameAuxiliary.sendDataWait(command, sendDelFriendsBreak);
    }

    public bool sendDelFriendsBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The list is rebuilt before the popup closes; create again reads friendDataList as it
            // is when the reply is handled.
            create();
            cloosetFriendOperationInit();
        }
        return data.isSuccess();
    }

    /// <summary>
    /// The handler for team.addFriends only returns the success flag and updates no UI.
    /// </summary>
    public void sendAddFriends(int id)
    {

        JsonCommand command = new JsonCommand("team.addFriends");
        command.appendParam("id", id);
        GameAuxiliary.sendDataWait(command, sendAddFriendsBreak);
    }

    public bool sendAddFriendsBreak(ReceiveData data)
    {
        bool issus = data.isSuccess();
        return data.isSuccess();
    }

    public void invitaTeam(int roleId)
	{

		JsonCommand command = new JsonCommand("team.invitaTeam");
		command.appendParam("invitaRoleId", roleId);
        GameAuxiliary.sendDataWait(command, invitaTeam_BlackCall);
	}

	public bool invitaTeam_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
            cloosetFriendOperationInit();
		}
		return data.isSuccess();
	}
}
