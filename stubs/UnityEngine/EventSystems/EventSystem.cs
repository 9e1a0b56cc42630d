// Stand-in for the Unity engine's UnityEngine.EventSystems.EventSystem (no Unity here): current system, selection and raycasting over the UI.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> s_Systems = new List<EventSystem>();
        private static EventSystem s_Current;

        private GameObject m_CurrentSelected;
        private bool m_SelectionGuard;
        public bool sendNavigationEvents = true;
        public int pixelDragThreshold = 10;

        public EventSystem()
        {
            s_Systems.Add(this);
            if (s_Current == null)
                s_Current = this;
        }

        public static EventSystem current
        {
            get { return s_Current; }
            set { s_Current = value; }
        }

        public GameObject currentSelectedGameObject
        {
            get { return m_CurrentSelected; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // This always takes over current, even from another enabled system; in Unity, enabling
            // a second system leaves the existing current one in place.
            s_Current = this;
        }

        protected override void OnDisable()
        {
            if (s_Current == this)
            {
                s_Current = null;
                for (int i = s_Systems.Count - 1; i >= 0; i--)
                {
                    EventSystem other = s_Systems[i];
                    if (other != this && other != null && other.IsActive())
                    {
                        s_Current = other;
                        break;
                    }
                }
            }
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            s_Systems.Remove(this);
            if (s_Current == this)
                s_Current = null;
            base.OnDestroy();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        // Deselects the old object and selects the new one, sending deselect/select events.
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested call from a select or deselect handler returns silently here; Unity logs an
            // error first.
            if (m_SelectionGuard)
                return;
            if (selected == m_CurrentSelected)
                return;
            m_SelectionGuard = true;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
            m_CurrentSelected = selected;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
            m_SelectionGuard = false;
        }

        // Asks every active raycaster and sorts the hits topmost first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (BaseRaycaster module in BaseRaycaster.s_All.ToArray())
            {
                if (module == null || !module.IsActive())
                    continue;
                module.Raycast(eventData, raycastResults);
            }
            raycastResults.Sort(CompareResults);
        }

        private static int CompareResults(RaycastResult a, RaycastResult b)
        {
            // Unity first orders hits from different raycasters by their event cameras' depth;
            // this stub skips that step.
            if (a.module != b.module)
            {
                if (a.module.sortOrderPriority != b.module.sortOrderPriority)
                    return b.module.sortOrderPriority.CompareTo(a.module.sortOrderPriority);
                if (a.module.renderOrderPriority != b.module.renderOrderPriority)
                    return b.module.renderOrderPriority.CompareTo(a.module.renderOrderPriority);
            }
            if (a.sortingLayer != b.sortingLayer)
                return b.sortingLayer.CompareTo(a.sortingLayer);
            if (a.sortingOrder != b.sortingOrder)
                return b.sortingOrder.CompareTo(a.sortingOrder);
            if (a.depth != b.depth)
                return b.depth.CompareTo(a.depth);
            if (a.distance != b.distance)
                return a.distance.CompareTo(b.distance);
            return a.index.CompareTo(b.index);
        }

        public override string ToString()
        {
            return "Selected: " + m_CurrentSelected;
        }
    }
}
