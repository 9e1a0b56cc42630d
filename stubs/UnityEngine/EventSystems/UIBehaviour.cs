// Stand-in for the Unity engine's UnityEngine.EventSystems.UIBehaviour (no Unity here): base of the UI components with overridable lifecycle hooks.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnRectTransformDimensionsChange() { }

        // Enabled and on an object that is active in the hierarchy.
        public virtual bool IsActive()
        {
            GameObject go = gameObject;
            return enabled && go != null && go.activeInHierarchy;
        }
    }
}
