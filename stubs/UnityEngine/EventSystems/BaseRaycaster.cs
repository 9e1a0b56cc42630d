// Stand-in for the Unity engine's UnityEngine.EventSystems.BaseRaycaster (no Unity here): base for the objects EventSystem.RaycastAll asks.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class BaseRaycaster : UIBehaviour
    {
        // Every raycaster ever made; dead or inactive ones are skipped when raycasting.
        internal static readonly List<BaseRaycaster> s_All = new List<BaseRaycaster>();

        protected BaseRaycaster()
        {
            s_All.Add(this);
        }

        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);

        public abstract Camera eventCamera { get; }

        public virtual int sortOrderPriority { get { return int.MinValue; } }
        public virtual int renderOrderPriority { get { return int.MinValue; } }

        protected override void OnDestroy()
        {
            s_All.Remove(this);
            base.OnDestroy();
        }

        public override string ToString()
        {
            return "Name: " + (gameObject != null ? gameObject.name : "") + "\neventCamera: " + eventCamera;
        }
    }
}
