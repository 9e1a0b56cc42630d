/*
 * Drives the team chat panel the same way as the guild one, keyed on CQGameVariable.myDuiWu and
 * channel 4: each enable picks one of three states, tells the scene's chatCon whether sending is
 * allowed, and loads history when permitted. Unlike the guild panel, a member below the level
 * limit gets both rankScreen and the add button hidden. The add button hands off to chatCon and
 * XiaoZuDui.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RENNOTIA
{
	public class ranksChatScreenCon : MonoBehaviour
	{
		
		public GameObject liaotianAlItem;

		public List<GameObject> liaotianAllList;

		public Scrollbar nyScroll;

		public GameObject rankScreen;

		public Button addButton;

		public GameObject viewScroll;

		void Awake()
		{
			// Registered in Awake, once per component instance, before the first OnEnable runs.
			addButton.onClick.AddListener(this.addRankInit);
		}

		void onBottom()
		{
			nyScroll.value = 1;
		}

		private void OnEnable()
		{
			// With no team, the panel is hidden and only the add button shows, with
			// setNoSendTextType(true, 4).
			if(CQGameVariable.myDuiWu == null)
            {
				rankScreen.SetActive(false);
				this.addButton.gameObject.SetActive(true);

				chatCon _chatCon = Object.FindObjectOfType<chatCon>();
				if (_chatCon != null)
				{
					_chatCon.setNoSendTextType(true, 4);
				}
			}
			else
            {
				// Team chat reads channel table row 4 for the level limit and dialogue list 4 for
				// the history.
				WW.cq_info_channel data = WW.GameData.getInstance.getTableByID<WW.cq_info_channel>(WW.TABLE_NAME.cq_info_channel, 4);
				if ((CQGameVariable._cqRoleBase.Level >= data.LevelLimit))
                {
					rankScreen.SetActive(true);
					this.addButton.gameObject.SetActive(false);

					chatCon _chatCon = Object.FindObjectOfType<chatCon>();
					if (_chatCon != null)
					{
						_chatCon.setNoSendTextType(false, 0);
					}

					if (UtilJsonCommandData.getChatDialogueList(4) != null)
					{
						this.setChatRecord();
					}
				}
				else
                {
					rankScreen.SetActive(false);
					// Both views are hidden here, leaving only the chatCon message that carries
					// the limit as text.
					this.addButton.gameObject.SetActive(false);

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
			viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianItem";
			LoopScrollRect data = viewScroll.GetComponent<LoopScrollRect>();
			data.totalCount = UtilJsonCommandData.getChatDialogueList(4).Count;
			data.RefillCells();
			// onBottom is invoked by name after 0.2 seconds, so renaming it breaks this without a
			// compile error; it sets the scrollbar value to 1.
			this.Invoke("onBottom", 0.2f);
		}

		public void setSendStr(WW.roleChatRceData chatData)
		{
			viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianItem";
			LoopScrollRect data = viewScroll.GetComponent<LoopScrollRect>();
			data.totalCount = UtilJsonCommandData.getChatDialogueList(4).Count;

			this.Invoke("onBottom", 0.2f);
		}

		/// <summary>
		/// 加入队伍
		/// </summary>
		public void addRankInit()
		{
			WW.Log.log("加入队伍按钮");

			chatCon _chatCon = Object.FindObjectOfType<chatCon>();
			if(_chatCon!= null)
			{
				_chatCon.closeButtonInit();
			}

			XiaoZuDui _select = Object.FindObjectOfType<XiaoZuDui>();
			if (_select != null)
			{
				_select.ChaKanBUT();
			}
		}
	}
}
