/*
 * Drives the guild chat panel: each enable picks a state from the guild data and the role level
 * against the limit in channel table row 3, and tells the scene's chatCon whether sending is
 * allowed. setChatRecord and setSendStr size the LoopScrollRect from dialogue list 3 and scroll
 * down after a delay. The add button hands off to chatCon and experienceCon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RENNOTIA
{
	[RequireComponent(typeof(LoopScrollRect))]
	[DisallowMultipleComponent]
	public class guildChatScreenCon : MonoBehaviour
	{
		public GameObject liaotianAlItem;

		public List<GameObject> liaotianAllList;

		public Scrollbar nyScroll;

		public GameObject guildScreen;

		public Button addButton;

		public GameObject viewScroll;

		void Start()
        {
			// Registered once in Start, so re-enabling the panel does not add a second listener.
			addButton.onClick.AddListener(this.addGuildInit);
		}

		void onBottom()
        {
			nyScroll.value = 1;
        }

		private void OnEnable()
		{
			if (CQGameVariable.myCQGuildData == null)
			{
				guildScreen.SetActive(false);
				this.addButton.gameObject.SetActive(true);

				chatCon _chatCon = Object.FindObjectOfType<chatCon>();
				if (_chatCon != null)
				{
					_chatCon.setNoSendTextType(true, 3);
				}
			}
			else
			{
				guildScreen.SetActive(true);
				this.addButton.gameObject.SetActive(false);

				WW.cq_info_channel data = WW.GameData.getInstance.getTableByID<WW.cq_info_channel>(WW.TABLE_NAME.cq_info_channel, 3);
				// A guild member below the limit keeps the guild panel visible but gets
				// setNoSendTextType(false, 6) with the limit as text, e.g. limit 20 passes "20".
				if ((CQGameVariable._cqRoleBase.Level >= data.LevelLimit))
                {
                    chatCon _chatCon = Object.FindObjectOfType<chatCon>();
                    if (_chatCon != null)
                    {
                        _chatCon.setNoSendTextType(false, 0);
                    }

                    // History is loaded only when dialogue list 3 exists; a null list leaves the
                    // scroll rect as it was.
                    if (UtilJsonCommandData.getChatDialogueList(3) != null)
                    {
                        this.setChatRecord();
                    }
                }
				else
                {
					chatCon _chatCon = Object.FindObjectOfType<chatCon>();
					if (_chatCon != null)
					{
						string strNum = data.LevelLimit.ToString();
						_chatCon.setNoSendTextType(false, 6, strNum);
					}
				}
			}
        }

		public void setChatRecord()
		{
			viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/chatItem";
			LoopScrollRect data = viewScroll.GetComponent<LoopScrollRect>();
			data.totalCount = UtilJsonCommandData.getChatDialogueList(3).Count;
			data.RefillCells();
			// Called by name, so renaming onBottom breaks this without a compile error.
			this.Invoke("onBottom", 0.2f);
		}

		public void setSendStr(WW.roleChatRceData chatData)
		{
			viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/chatItem";
			LoopScrollRect data = viewScroll.GetComponent<LoopScrollRect>();
			data.totalCount = UtilJsonCommandData.getChatDialogueList(3).Count;
			this.Invoke("onBottom", 0.2f);
		}

		public void addGuildInit()
		{
			WW.Log.log("加入行会界面");
			chatCon _chatCon = Object.FindObjectOfType<chatCon>();
			if (_chatCon != null)
			{
				_chatCon.closeButtonInit();
			}
			experienceCon _select = Object.FindObjectOfType<experienceCon>();
			if (_select != null)
			{
				_select.GUILDBUT();
			}
		}
	}
}
