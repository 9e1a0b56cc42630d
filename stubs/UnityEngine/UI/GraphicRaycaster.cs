// Stand-in for the Unity engine's UnityEngine.UI.GraphicRaycaster (no Unity here): finds the graphics of one canvas under a screen point, topmost first.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        public bool ignoreReversedGraphics = true;
        public BlockingObjects blockingObjects = BlockingObjects.None;

        private Canvas canvas
        {
            get { return GetComponent<Canvas>(); }
        }

        public override Camera eventCamera
        {
            get
            {
                Canvas c = canvas;
                if (c == null || c.renderMode == RenderMode.ScreenSpaceOverlay || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null))
                    return null;
                return c.worldCamera;
            }
        }

        public override int sortOrderPriority
        {
            get
            {
                Canvas c = canvas;
                return c != null && c.renderMode == RenderMode.ScreenSpaceOverlay ? c.sortingOrder : base.sortOrderPriority;
            }
        }

        public override int renderOrderPriority
        {
            get
            {
                Canvas c = canvas;
                return c != null && c.renderMode == RenderMode.ScreenSpaceOverlay ? c.rootCanvas.sortingOrder : base.renderOrderPriority;
            }
        }

        // Graphics in draw order (depth-first); a nested canvas is left to its own raycaster.
        private static void Collect(Transform t, Canvas owner, List<Graphic> into, bool isRoot)
        {
            if (t == null || !t.gameObject.activeInHierarchy)
                return;
            if (!isRoot)
            {
                Canvas nested = t.GetComponent<Canvas>();
                if (nested != null && nested.enabled)
                    return;
            }
            foreach (Graphic g in t.GetComponents<Graphic>())
                into.Add(g);
            for (int i = 0; i < t.childCount; i++)
                Collect(t.GetChild(i), owner, into, false);
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas c = canvas;
            if (c == null || !c.enabled)
                return;
            List<Graphic> graphics = new List<Graphic>();
            Collect(c.transform, c, graphics, true);
            Camera cam = eventCamera;
            Vector2 pos = eventData.position;
            for (int i = 0; i < graphics.Count; i++)
            {
                Graphic g = graphics[i];
                g.depth = i;
                if (!g.raycastTarget || !g.isActiveAndEnabled)
                    continue;
                if (!g.Raycast(pos, cam))
                    continue;
                RaycastResult r = new RaycastResult();
                r.gameObject = g.gameObject;
                r.module = this;
                r.distance = 0f;
                r.screenPosition = pos;
                r.index = resultAppendList.Count;
                r.depth = i;
                r.sortingLayer = c.sortingLayerID;
                r.sortingOrder = c.sortingOrder;
                r.worldPosition = g.transform.position;
                resultAppendList.Add(r);
            }
        }
    }
}
