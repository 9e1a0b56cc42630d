/*
 * On Start, copies the inspector-set totalCount into the LoopScrollRect that RequireComponent
 * guarantees on this object, then calls RefillCells to build its cells.
 */
using UnityEngine;

namespace RENNOTIA {
    [RequireComponent(typeof(UnityEngine.UI.LoopScrollRect))]
    [DisallowMultipleComponent]
    public class InitOnStart : MonoBehaviour {
        public int totalCount = -1;
        void Start() {
            var ls = GetComponent<UnityEngine.UI.LoopScrollRect>();
            ls.totalCount = totalCount;
            ls.RefillCells();
        }
    }
}
