/*
 * on_res sets the vertical loop scroll's row prefab to friendItem, copies the current count of
 * CQGameVariable.friendDataScrllList into totalCount, and refills; call it again after that list
 * changes to show the new count.
 */
using UnityEngine;

namespace RENNOTIA {
    [RequireComponent(typeof(UnityEngine.UI.LoopScrollRect))]
    [DisallowMultipleComponent]
    public class friendScroll : MonoBehaviour {
        public int totalCount = -1;
        public void on_res() {
            GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/friend/friendItem";
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = CQGameVariable.friendDataScrllList.Count;
            ls.RefillCells();
        }
    }
}
