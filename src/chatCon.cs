/*
 * Runs the chat window's five channel tabs (system, world, guild, ranks and private). They are
 * numbered 1 to 5 in chatTypeCount and held at indices 0 to 4 of typeToggle and chatTypeScreen.
 * Picking a tab sets chatTypeCount; setTypeScreen then shows that tab's screen, locks its toggle
 * and tells the send input's liaotian component the channel. Incoming messages from setChatData
 * reach a screen only when their channel matches the open tab. The window also opens the
 * new-private-chat panel, the chat backpack and item details.
 */
using System.Collections.Generic;
using RENNOTIA;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

public class chatCon : MonoBehaviour
{

	public List<Toggle> typeToggle;
	public List<GameObject> chatTypeScreen;
	public int chatTypeCount = 1;
	public GameObject chatSendInput;
	public GameObject noSend;
	public Text noSendText;
	public Button closeButton;

    public GameObject privateChatAdd;

    public GameObject backPackChat;
    public GameObject packDetailsChat;
    public Button openBackButton;
	/// <summary>
	/// Listeners are added before the first setTypeScreen call, so its isOn changes reach the
	/// handlers. A Toggle raises onValueChanged only on a real change, and the handlers ignore
	/// false. A re-entered setTypeScreen with the same flags changes nothing further.
	/// </summary>
	void Awake () {
		closeButton.onClick.AddListener (closeButtonInit);
		typeToggle[0].onValueChanged.AddListener (systemTypeToggle);
		typeToggle[1].onValueChanged.AddListener (worldTypeToggle);
		typeToggle[2].onValueChanged.AddListener (guildTypeToggle);
		typeToggle[3].onValueChanged.AddListener (ranksTypeToggle);
		typeToggle[4].onValueChanged.AddListener (privateTypeToggle);
        openBackButton.onClick.AddListener(openBackInit);
        setTypeScreen(true, false, false, false, false);
        Log.log("Start");
        setBoolPrivateChatAdd(false);
    }

    void Start () {
	}
	
	public void closeButtonInit () {
		if (gameObject != null) {
			gameObject.SetActive (false); 
		}
	}

	/// <summary>
	/// 外来接口发送聊天的数据
	/// </summary>
	public void setChatData (roleChatRceData itChat) {
		// A message is passed on only when its channel equals the open tab; with tab 2 open, a
		// channel-1 message is dropped here. Each screen is looked up by type, so only an active
		// one is found.
		if (chatTypeCount == 1 && itChat.Channel == 1) {
			systemChatScreenCon systemChat = FindObjectOfType<systemChatScreenCon> ();
			if (systemChat != null) {
				systemChat.setSendStr (itChat);
			}
		} else if (chatTypeCount == 2 && itChat.Channel == 2) {
			worldChatScreenCon systemChat = FindObjectOfType<worldChatScreenCon> ();
			if (systemChat != null) {
				systemChat.setSendStr (itChat);
			}
		} else if (chatTypeCount == 3 && itChat.Channel == 3) {
			guildChatScreenCon systemChat = FindObjectOfType<guildChatScreenCon> ();
			if (systemChat != null) {
				systemChat.setSendStr (itChat);
			}
		} else if (chatTypeCount == 4 && itChat.Channel == 4) {
			ranksChatScreenCon systemChat = FindObjectOfType<ranksChatScreenCon> ();
			if (systemChat != null) {
				systemChat.setSendStr (itChat);
			}
		} else if (chatTypeCount == 5 && itChat.Channel == 5) {
			privateChatScreenCon systemChat = FindObjectOfType<privateChatScreenCon> ();
			if (systemChat != null) {
				systemChat.setSendStr (itChat);
			}
		}
	}


	public void systemTypeToggle (bool arg0) {
		if (arg0) {
			chatTypeCount = 1;			
			setTypeScreen (true, false, false, false, false);
		}
	}

	public void worldTypeToggle (bool arg0) {
		if (arg0) {
			chatTypeCount = 2;			
			setTypeScreen (false, true, false, false, false);
		}		
	}

	public void guildTypeToggle (bool arg0) {
		if (arg0) {
			chatTypeCount = 3;			
			setTypeScreen (false, false, true, false, false);
		}		
	}

	public void ranksTypeToggle (bool arg0) {
		if (arg0) {
			chatTypeCount = 4;			
			setTypeScreen (false, false, false, true, false);
		}				
	}

	public void privateTypeToggle (bool arg0) {
		if (arg0) {
			chatTypeCount = 5;			
			setTypeScreen (false, false, false, false, true);
		}		
	}

 #region 打开私聊

	/// <summary>
	/// Sets the count before setTypeScreen so that the send input is told channel 5.
	/// </summary>
	public void openPrivateType () {
        Log.log("直接打开私聊界面");
        chatTypeCount = 5;
        setTypeScreen (false, false, false, false, true);		
	}
#endregion 
	/// <summary>
	/// 切换聊天类型 内容
	/// </summary>
	/// <param name="isShow">If set to <c>true</c> is show.</param>
	/// <param name="isShow_2">If set to <c>true</c> is show_2.</param>
	/// <param name="isShow_3">If set to <c>true</c> is show_3.</param>
	/// <param name="isShow_4">If set to <c>true</c> is show_4.</param>
	/// <param name="isShow_5">If set to <c>true</c> is show_5.</param>
	public void setTypeScreen (bool isShow, bool isShow_2, bool isShow_3, bool isShow_4, bool isShow_5) {
		typeToggle[0].isOn = isShow;
		typeToggle[1].isOn = isShow_2;
		typeToggle[2].isOn = isShow_3;
		typeToggle[3].isOn = isShow_4;
		typeToggle[4].isOn = isShow_5;

		// Disabling the selected toggle stops a click on it from switching the open tab off.
		typeToggle[0].enabled = !isShow;
		typeToggle[1].enabled = !isShow_2;
		typeToggle[2].enabled = !isShow_3;
		typeToggle[3].enabled = !isShow_4;
		typeToggle[4].enabled = !isShow_5;

		chatTypeScreen[0].SetActive (isShow);
		chatTypeScreen[1].SetActive (isShow_2);
		chatTypeScreen[2].SetActive (isShow_3);
		chatTypeScreen[3].SetActive (isShow_4);
		chatTypeScreen[4].SetActive (isShow_5);

		// Only the system tab re-shows the send input and clears the notice here; for the other
		// tabs the input is left as it was.
		if (isShow) {
            chatSendInput.SetActive(true);
			setNoSendTextType (false, 0, "");
		}

		// Reads chatTypeCount, so callers must update it first, as the toggle handlers do.
		liaotian chat = chatSendInput.GetComponent<liaotian> ();
		if (chat != null) {
			chat.setChatTypeCount (chatTypeCount);
		}

	}

	/// <summary>
	/// 切换是否可说说话的置灰状态类型
	/// </summary>
	/// <param name="isShow">If set to <c>true</c> is show.</param>
	/// <param name="type">Type.</param>
	public void setNoSendTextType (bool isShow, int type,string str = "") {
		// The input and the notice exclude each other: showing the notice hides the input.
		chatSendInput.SetActive (!isShow);
		noSend.SetActive (isShow);

		// Types 1, 3, 4, 5 and 6 have texts, and type 6 inserts str as the level, so str "30"
		// names level 30. Types 0, 2 and any other value clear the text.
		if (type == 1) { //该频道不能发言
			noSendText.text = "该频道不能发言";
		} else if (type == 3) { //请加入行会
			noSendText.text = "请前加入行会";
		} else if (type == 4) { //请加入队伍
			noSendText.text = "请前加入队伍";
		} else if (type == 5) { //请选择私聊对象
			noSendText.text = "请选择私聊对象";
    } else if (type == 6) { //玩家**级才能说话
      noSendText.text = "玩家需要"+str+"级才可以发言";
    }
    else {
			noSendText.text = "";
		}
	}

    /// <summary>
    /// 是否显示新建私聊窗口
    /// </summary>
    /// <param name="isShow"></param>
    public void setBoolPrivateChatAdd(bool isShow)
    {
        privateChatAdd.SetActive(isShow);
    }
    public void openBackInit()
    {
        setBackPack(true);
    }
    /// <summary>
    /// 设置是否显示交易界面聊天窗口的背包
    /// </summary>
    /// <param name="isShow"></param>
    public void setBackPack(bool isShow)
    {
        backPackChat.SetActive(isShow);
    }

    /// <summary>
    /// 设置是否显示交易界面背景窗口道具的详细
    /// </summary>
    /// <param name="isShow"></param>
    public void setPackDetails(bool isShow)
    {
        packDetailsChat.SetActive(isShow);
    }
}
