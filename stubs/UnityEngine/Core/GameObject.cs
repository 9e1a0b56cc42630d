// Stand-in for the Unity engine's UnityEngine.GameObject (no Unity here): components, activity, tags, lookup and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's GameObject: each object holds a list of components and a
    /// RectTransform, registers itself and its components with EngineHost, and refreshes the host
    /// after components are added or activity changes. Lookups walk the transform tree and skip
    /// inactive objects unless asked not to. On placeholder objects made by the engine, a lookup
    /// creates missing components and named children. Messages reach only MonoBehaviours, found and
    /// called by reflection through Lifecycle.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool placeholder;
        internal bool isAsset;
        internal int sceneHandle;
        internal int placeholderDepth;
        // Script types the prefab table says this blank object holds none of (a lookup answers null).
        internal List<Type> absent;
        bool selfActive = true;
        Transform tr;

        public int layer;
        string objTag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            sceneHandle = SceneManagement.SceneManager.ActiveHandle;
            EngineHost.suspend++;
            try
            {
                // Every object gets a RectTransform as its transform in this stub, unlike Unity,
                // where a new GameObject gets a plain Transform unless RectTransform is asked for.
                tr = (Transform)CreateComponent(typeof(RectTransform));
                EngineHost.RegisterRoot(this);
                if (components != null)
                    foreach (Type t in components)
                        if (t != typeof(Transform) && t != typeof(RectTransform))
                            AddComponentInternal(t, false);
            }
            finally { EngineHost.suspend--; }
            EngineHost.Refresh(this);
        }

        // Made by the engine: a blank object that stands in for an unwritten scene or prefab object.
        internal static GameObject MakePlaceholder(string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.placeholder = true;
            if (!ReferenceEquals(parent, null))
            {
                go.placeholderDepth = parent.gameObject.placeholderDepth + 1;
                go.isAsset = parent.gameObject.isAsset;
                go.transform.SetParent(parent, false);
            }
            return go;
        }

        public GameObject gameObject { get { return this; } }

        public Transform transform { get { return tr; } }

        public string tag
        {
            get { return objTag; }
            // Any nonempty string is accepted here, unlike Unity, which throws for a tag that is
            // not defined in the project's tag list.
            set { objTag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public bool CompareTag(string tag) { return objTag == tag; }

        internal void SetActiveRaw(bool value) { selfActive = value; }

        public bool activeSelf { get { return selfActive; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !selfActive) return false;
                Transform p = tr.parent;
                return ReferenceEquals(p, null) || p.gameObject.activeInHierarchy;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (destroyed || selfActive == value) return;
            selfActive = value;
            EngineHost.Refresh(this);
        }

        public SceneManagement.Scene scene
        {
            get { return SceneManagement.SceneManager.SceneOfHandle(transform.root.gameObject.sceneHandle); }
        }

        // ---- components ----

        internal Component CreateComponent(Type type)
        {
            Component c;
            GameObject prev = Component.constructingOwner;
            Component.constructingOwner = this;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            finally { Component.constructingOwner = prev; }
            c.owner = this;
            components.Add(c);
            EngineHost.RegisterComponent(c);
            return c;
        }

        internal Component AddComponentInternal(Type type, bool refresh)
        {
            if (type == null) return null;
            // This stub does not check DisallowMultipleComponent, so a second copy of such a type
            // is added, unlike Unity, which refuses it.
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
            {
                Debug.LogError("AddComponent: cannot add " + type.Name);
                return null;
            }
            if (type == typeof(Transform) || type == typeof(RectTransform)) return tr;
            EngineHost.suspend++;
            Component c;
            try
            {
                c = CreateComponent(type);
                // Required components come after the requiring one is on the object (and without the
                // placeholder's add-on-lookup), so their own references can find it.
                foreach (object a in type.GetCustomAttributes(typeof(RequireComponent), true))
                {
                    RequireComponent rc = (RequireComponent)a;
                    foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                        if (req != null && FindComponent(req) == null && !req.IsAbstract && !req.IsInterface)
                            AddComponentInternal(req, false);
                }
                if (placeholder) Placeholders.Fill(c);
            }
            finally { EngineHost.suspend--; }
            if (refresh) EngineHost.Refresh(this);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponentInternal(typeof(T), true);
        }

        public Component AddComponent(Type componentType)
        {
            return AddComponentInternal(componentType, true);
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        // On a placeholder object a missing component is added, so blank objects answer every lookup.
        internal Component FindOrAdd(Type type)
        {
            Component c = FindComponent(type);
            // Unity's lookups never create a component; only this stub's placeholder objects do.
            if (c == null && placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && !destroyed
                && (absent == null || !absent.Exists(a => a.IsAssignableFrom(type))))
                c = AddComponentInternal(type, true);
            return c;
        }

        public T GetComponent<T>()
        {
            object c = FindOrAdd(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        public Component GetComponent(Type type) { return FindOrAdd(type); }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T) list.Add((T)(object)c);
            return list.ToArray();
        }

        internal Component FindInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !isAsset) return null;
            Component c = FindComponent(type);
            if (c != null) return c;
            foreach (Transform child in tr.children)
            {
                c = child.gameObject.FindInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        internal Component InChildrenOrAdd(Type type, bool includeInactive)
        {
            Component c = FindInChildren(type, includeInactive);
            // A blank object answers with a blank child named after the type (what a prefab's child would hold).
            if (c == null && placeholder && !destroyed)
            {
                Transform child = tr.FindPath(type.Name, false);
                c = (ReferenceEquals(child, null) ? MakePlaceholder(type.Name, tr) : child.gameObject).FindOrAdd(type);
            }
            return c;
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            object c = InChildrenOrAdd(typeof(T), includeInactive);
            return c == null ? default(T) : (T)c;
        }

        internal void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy && !isAsset) return;
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in tr.children)
                child.gameObject.CollectInChildren(type, includeInactive, list);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            T[] result = new T[list.Count];
            for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
            return result;
        }

        internal Component FindInParent(Type type, bool includeInactive)
        {
            for (Transform t = tr; !ReferenceEquals(t, null); t = t.parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy && !t.gameObject.isAsset) continue;
                Component c = t.gameObject.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            object c = FindInParent(typeof(T), includeInactive);
            return c == null ? default(T) : (T)c;
        }

        // ---- messages ----

        internal bool Deliver(string methodName, object value, bool hasValue)
        {
            bool any = false;
            foreach (Component c in components.ToArray())
            {
                if (c.destroyed || !(c is MonoBehaviour)) continue;
                MethodInfo m = Lifecycle.FindMessage(c.GetType(), methodName);
                if (m == null) continue;
                any = true;
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new object[] { hasValue ? value : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                Lifecycle.Call(c, m, args);
            }
            return any;
        }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver, true); }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options, false); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { SendMessage(methodName, value, options, true); }

        void SendMessage(string methodName, object value, SendMessageOptions options, bool hasValue)
        {
            if (!activeInHierarchy) return;
            bool any = Deliver(methodName, value, hasValue);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        // ---- finding ----

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string rootName = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject r in EngineHost.Roots())
                {
                    if (r.name != rootName || !r.activeInHierarchy) continue;
                    if (cut < 0) return r;
                    Transform t = r.transform.FindPath(path.Substring(cut + 1), false);
                    if (!ReferenceEquals(t, null) && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject r in EngineHost.Roots())
            {
                GameObject found = FindActiveByName(r, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindActiveByName(GameObject go, string name)
        {
            if (!go.activeInHierarchy) return null;
            if (go.name == name) return go;
            foreach (Transform child in go.tr.children)
            {
                GameObject f = FindActiveByName(child.gameObject, name);
                if (f != null) return f;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject r in EngineHost.Roots()) CollectTag(r, tag, list);
            return list.ToArray();
        }

        static void CollectTag(GameObject go, string tag, List<GameObject> list)
        {
            if (!go.activeInHierarchy) return;
            if (go.objTag == tag) list.Add(go);
            foreach (Transform child in go.tr.children) CollectTag(child.gameObject, tag, list);
        }
    }

}
