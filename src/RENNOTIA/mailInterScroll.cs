/*
 * on_res sets the vertical loop scroll's row prefab to mailItem, copies the current count of
 * CQGameVariable.mailDatasScrllList into totalCount, and refills the cells.
 */
using UnityEngine;

namespace RENNOTIA {
    [RequireComponent(typeof(UnityEngine.UI.LoopScrollRect))]
    [DisallowMultipleComponent]
    public class mailInterScroll : MonoBehaviour {
        public int totalCount = -1;
        public void on_res() {
            GetComponent<UnityEngine.UI.LoopVerticalScrollRect>().prefabSource.prefabName = "Prefab/Global/ui/mailItem";
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = CQGameVariable.mailDatasScrllList.Count;
            ls.RefillCells();
        }
    }
}
