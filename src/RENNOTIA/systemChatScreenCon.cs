/*
 * Fills the loop scroll on viewScroll with liatianItem rows, taking the count from
 * UtilJsonCommandData's dialogue list for the system chat channel. OnEnable refreshes only when
 * that list exists. setChatRecord and setSendStr both reset the prefab and count, then call
 * RefillCellsFromEnd so filling starts from the last item. viewScroll must carry a
 * LoopVerticalScrollRect for the prefab name to be set.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

namespace RENNOTIA {
    [DisallowMultipleComponent]
    [RequireComponent(typeof(LoopScrollRect))]
    public class systemChatScreenCon : MonoBehaviour {
        public GameObject liaotianAlItem;
        public List<GameObject> liaotianAllList;
        public Scrollbar nyScroll;
        public GameObject viewScroll;
        /// <summary>
        /// Moves the scrollbar to value 1, the end of its range.
        /// </summary>
        void onBottom()
        {
           
            nyScroll.value = 1f;
        }
        void OnEnable() {
            // Skipping when the list is null keeps setChatRecord from reading Count on a missing
            // list.
            if (UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoSystem)) != null) {
                setChatRecord();
            }
        }
        public void setChatRecord() {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianItem";
            LoopScrollRect ls = viewScroll.GetComponent<LoopScrollRect>();
            ls.totalCount = UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoSystem)).Count;
            ls.RefillCellsFromEnd();
        }
        public void setSendStr(WW.roleChatRceData chatData) {
            viewScroll.GetComponent<LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/chat/liatianItem";
            var ls = viewScroll.GetComponent<LoopScrollRect>();
            if (ls == null)
                WW.Log.log("ls====null");
            ls.totalCount = (UtilJsonCommandData.getChatDialogueList(Convert.ToInt32(WW.MessageIdOnJson.chatInfoSystem)).Count);
            ls.RefillCellsFromEnd();
        }
    }
}
