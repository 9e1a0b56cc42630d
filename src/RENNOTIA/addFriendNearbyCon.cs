/*
 * on_res points the vertical loop scroll at the needFriendItem prefab, sets its count to
 * CQGameVariable.needPlayerDataScrllList, and refills; the prefab name is set first so RefillCells
 * builds cells from it.
 */
using UnityEngine;

namespace RENNOTIA {
    [RequireComponent(typeof(UnityEngine.UI.LoopScrollRect))]
    [DisallowMultipleComponent]
    public class addFriendNearbyCon : MonoBehaviour {
        public int totalCount = -1;
        public void on_res() {
            GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/friend/needFriendItem";
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = CQGameVariable.needPlayerDataScrllList.Count;
            ls.RefillCells();
        }
    }
}
