/*
 * Drives the world chat channel: on enable it refills the chatItem loop scroll on viewScroll from
 * the world channel's dialogue list. It then asks the scene's chatCon to allow or block sending,
 * comparing the role's level with the channel table's LevelLimit. Scrolling to the end happens
 * later, through a delayed onBottom call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
namespace RENNOTIA {
    [DisallowMultipleComponent]
    [RequireComponent(typeof(LoopScrollRect))]
    public class worldChatScreenCon : MonoBehaviour {
        public GameObject liaotianAlItem;
        public List<GameObject> liaotianAllList;
        public Scrollbar nyScroll;
        public GameObject viewScroll;
        void Start() {
        }
        void onBottom()
        {
            WW.Log.error("进来");
            nyScroll.value = 1f;
        }
        void OnEnable() {
            if (UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoWorld)) != null) {
                setChatRecord();
            }

            // The table row is keyed by the world channel id; its LevelLimit gates sending.
            WW.cq_info_channel table = WW.GameData.getInstance.getTableByID<WW.cq_info_channel>(WW.TABLE_NAME.cq_info_channel, (int)WW.MessageIdOnJson.chatInfoWorld);
            chatCon chat;
            // A role exactly at the limit passes: level 10 with LevelLimit 10 takes this branch
            // and passes 0 with empty text.
            if (CQGameVariable._cqRoleBase.Level >= table.LevelLimit) {
                chat = GameObject.FindObjectOfType<chatCon>();
                if(chat != null) {
                    chat.setNoSendTextType(false, 0, "");
                }
            } else {
                chat = GameObject.FindObjectOfType<chatCon>();
                if(chat != null) {
                    string msg = table.LevelLimit + "";
                    // Otherwise passes 6 with the limit as text, for example "15" when LevelLimit
                    // is 15.
                    chat.setNoSendTextType(false, 6, msg);
                }
            }
        }
        public void setChatRecord() {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/chatItem";
            LoopScrollRect ls = viewScroll.GetComponent<LoopScrollRect>();
            ls.totalCount = UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoWorld)).Count;
            ls.RefillCells();
            // Invoke finds onBottom by name after 0.2 seconds, so renaming that method stops the
            // scroll without an error.
            Invoke("onBottom", 0.2f);
        }
        public void setSendStr(WW.roleChatRceData chatData) {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/chatItem";          
            // Only totalCount is updated here; no refill call follows.
            viewScroll.GetComponent<LoopScrollRect>().totalCount = (UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoWorld)).Count);
            WW.Log.error("进来222");
            Invoke("onBottom", 0.2f);
        }
    }
}
