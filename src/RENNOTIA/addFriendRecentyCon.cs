/*
 * Switches one vertical loop scroll between two row prefabs over the same data: on_res uses
 * recentlyFriendItem and on_res_2 uses needFriendItem. Both set the count from
 * CQGameVariable.needPlayerDataScrllList and refill.
 */
using UnityEngine;

namespace RENNOTIA {
    [RequireComponent(typeof(UnityEngine.UI.LoopScrollRect))]
    [DisallowMultipleComponent]
    public class addFriendRecentyCon : MonoBehaviour {
        public int totalCount = -1;
        public void on_res() {
            GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/friend/recentlyFriendItem";
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = CQGameVariable.needPlayerDataScrllList.Count;
            ls.RefillCells();
        }
        /// <summary>
        /// Both methods count the same list, so only the row prefab changes between them.
        /// </summary>
        public void on_res_2() {
            GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/friend/needFriendItem";
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = CQGameVariable.needPlayerDataScrllList.Count;
            ls.RefillCells();
        }
    }
}
