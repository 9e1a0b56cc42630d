/*
 * Fills this scroll rect from CQGameVariable.noticeChatList with the mainChatItem prefab; on_res
 * and on_resAdd do the same steps, each sizing the rect to the list count and refilling from its
 * end.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RENNOTIA
{
	[RequireComponent(typeof(LoopScrollRect))]
	[DisallowMultipleComponent]
	public class mainViewChatScrll : MonoBehaviour
	{
		public int totalCount = -1;

		public void on_res()
		{
			// The prefab name is set before the refill so that new cells use it.
			GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/mainChatItem";
			LoopScrollRect data = this.GetComponent<LoopScrollRect>();
			data.totalCount = CQGameVariable.noticeChatList.Count;
			data.RefillCellsFromEnd();
		}

		public void on_resAdd()
		{
			GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/mainChatItem";
			LoopScrollRect data = this.GetComponent<LoopScrollRect>();
			data.totalCount = CQGameVariable.noticeChatList.Count;
			data.RefillCellsFromEnd();
		}
	}
}
