// Stand-in helpers for the Unity engine's object model (no Unity here): type lookup by name, blank placeholder objects and Instantiate's tree copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Finds types by name across the loaded assemblies (full name, or the plain name in any namespace).
    public static class TypeFinder
    {
        static Dictionary<string, Type> cache = new Dictionary<string, Type>();

        public static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            name = name.Trim();
            Type found;
            lock (cache)
            {
                if (cache.TryGetValue(name, out found)) return found;
            }
            found = Type.GetType(name, false);
            if (found == null)
            {
                Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly a in all)
                {
                    found = a.GetType(name, false);
                    if (found != null) break;
                }
                if (found == null)
                {
                    foreach (Assembly a in all)
                    {
                        Type[] types;
                        try { types = a.GetTypes(); }
                        catch (ReflectionTypeLoadException e) { types = e.Types; }
                        foreach (Type t in types)
                            if (t != null && t.Name == name && !t.IsNested) { found = t; break; }
                        if (found != null) break;
                    }
                }
            }
            if (found != null)
                lock (cache) { cache[name] = found; }
            return found;
        }
    }

    // Blank objects standing in for unwritten scene and prefab content.
    internal static class Placeholders
    {
        public const int MaxDepth = 5;

        public static GameObject Prefab(string name)
        {
            GameObject go = GameObject.MakePlaceholder(name, null);
            EngineHost.MakeAsset(go);
            return go;
        }

        static bool IsEngineObjectType(Type t)
        {
            return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        internal static IEnumerable<FieldInfo> OwnFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        // Gives a serialized array or List<> field of an engine object type n blank entries: children named field0, field1, ...
        public static void FillList(Component c, string field, int n)
        {
            FieldInfo f = null;
            foreach (FieldInfo x in OwnFields(c.GetType())) if (x.Name == field) { f = x; break; }
            if (f == null || !(f.FieldType.IsArray || f.FieldType.IsGenericType)) { Debug.LogWarning("scene table: no list field " + field + " on " + c.GetType().Name); return; }
            Type et = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
            System.Collections.IList list = f.FieldType.IsArray ? Array.CreateInstance(et, n) : (System.Collections.IList)Activator.CreateInstance(f.FieldType);
            for (int i = 0; i < n; i++)
            {
                GameObject child = GameObject.MakePlaceholder(field + i, c.gameObject.transform);
                object v = et == typeof(GameObject) ? child : (et == typeof(Transform) || et == typeof(RectTransform)) ? (object)child.transform : child.FindOrAdd(et);
                if (f.FieldType.IsArray) list[i] = v; else list.Add(v);
            }
            f.SetValue(c, list);
        }

        // Sets a field as the scene set it: "a.b" names field b of the object in field a, "a.2" entry 2 of list a (struct
        // entries are written back), "a.2.name" that entry's object name, "tag" an object's tag. A number gives a list
        // field that many blank entries, a text a word, an enum its value by name, "x y z" a Vector3 (an object's
        // localPosition), and an engine object field the prefab at that Resources path ("null": left unassigned).
        public static void SetField(Component c, string path, string value)
        {
            string[] names = path.Split('.');
            FieldInfo f = null;
            foreach (FieldInfo x in OwnFields(c.GetType())) if (x.Name == names[0]) { f = x; break; }
            int n;
            if (names.Length == 1 && f != null && (f.FieldType.IsArray || f.FieldType.IsGenericType) && int.TryParse(value, out n))
            {
                Type et = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
                if (IsEngineObjectType(et)) { FillList(c, names[0], n); return; }
            }
            Assign(c, names, 0, value);
        }

        static object Assign(object o, string[] names, int i, string value)
        {
            IList list = o as IList;
            int index;
            if (list != null && int.TryParse(names[i], out index))
            {
                Type et = list.GetType().IsArray ? list.GetType().GetElementType() : list.GetType().GetGenericArguments()[0];
                list[index] = i == names.Length - 1 ? Parse(et, value) : Assign(list[index], names, i + 1, value);
                return o;
            }
            FieldInfo f = o.GetType().GetField(names[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // No such field: a property the editor sets (an entry's object name, an object's tag).
            PropertyInfo p = f == null && i == names.Length - 1 ? o.GetType().GetProperty(names[i], BindingFlags.Public | BindingFlags.Instance) : null;
            if (p != null && p.CanWrite) { p.SetValue(o, Parse(p.PropertyType, value)); return o; }
            if (f == null) { Debug.LogWarning("scene table: no field " + names[i] + " on " + o.GetType().Name); return o; }
            f.SetValue(o, i == names.Length - 1 ? Parse(f.FieldType, value) : Assign(f.GetValue(o), names, i + 1, value));
            return o;
        }

        static object Parse(Type t, string value)
        {
            if (t == typeof(string)) return value;
            if (t.IsEnum) return Enum.Parse(t, value);
            if (t == typeof(Vector3))
            {
                float[] v = Array.ConvertAll(value.Split(' '), w => float.Parse(w, System.Globalization.CultureInfo.InvariantCulture));
                return new Vector3(v[0], v[1], v[2]);
            }
            if (IsEngineObjectType(t))
            {
                if (value == "null") return null;
                // "/Root/Child": that object of the loaded scene (made blank if missing), as the editor wires one.
                if (value.StartsWith("/"))
                {
                    string[] parts = value.Substring(1).Split(new[] { '/' }, 2);
                    foreach (GameObject root in EngineHost.Roots())
                        if (root.name == parts[0])
                        {
                            GameObject found = parts.Length == 1 ? root : root.transform.FindPath(parts[1], true).gameObject;
                            return t == typeof(GameObject) ? found : (t == typeof(Transform) || t == typeof(RectTransform)) ? (object)found.transform : found.GetComponent(t);
                        }
                }
                GameObject prefab = Resources.Load<GameObject>(value);
                return t == typeof(GameObject) ? prefab : (object)prefab.GetComponent(t);
            }
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), int.Parse(value));
            if (t.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(t);
                for (int k = int.Parse(value); k > 0; k--) list.Add(Activator.CreateInstance(t.GetGenericArguments()[0]));
                return list;
            }
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        // Fills the component's unassigned serialized references with blank children of its own object named after the field.
        public static void Fill(Component c)
        {
            GameObject go = c.gameObject;
            if (ReferenceEquals(go, null)) return;
            foreach (FieldInfo f in OwnFields(c.GetType()))
            {
                if (!IsSerialized(f)) continue;
                Type ft = f.FieldType;
                try
                {
                    if (ft.IsArray && IsEngineObjectType(ft.GetElementType()))
                    {
                        if (f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        continue;
                    }
                    if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsEngineObjectType(ft.GetGenericArguments()[0]))
                    {
                        if (f.GetValue(c) == null) f.SetValue(c, Activator.CreateInstance(ft));
                        continue;
                    }
                    // A reference the inspector hides is never set in the editor: it stays null until the code sets it.
                    if (!IsEngineObjectType(ft) || f.IsDefined(typeof(HideInInspector), true)) continue;
                    // When Fill runs, a serialized reference that Unity would leave null is filled
                    // in. A matching game script already on this object, its parents or the scene
                    // is used first. Otherwise the field gets a blank child of the same object
                    // named after the field, or a component added to that child. Fields marked
                    // HideInInspector, and abstract or interface-typed fields, stay null.
                    Object current = f.GetValue(c) as Object;
                    if (current) continue;
                    if (ft.IsAbstract || ft.IsInterface) continue;
                    bool plain = ft == typeof(GameObject) || ft == typeof(Transform) || ft == typeof(RectTransform);
                    if (!plain && ft.Assembly != typeof(Object).Assembly)
                    {
                        // A game script type that already lives in the scene is taken as the reference (no second manager);
                        // first one on this object or its parents (what a prefab's own parts are wired to).
                        Object existing = null;
                        for (Transform t = go.transform; !ReferenceEquals(t, null) && existing == null; t = t.parent)
                            foreach (Component k in t.gameObject.GetComponents<Component>())
                                if (!ReferenceEquals(k, c) && ft.IsInstanceOfType(k)) { existing = k; break; }
                        if (existing == null)
                            foreach (Object o in EngineHost.EnumerateLive(ft, true)) { existing = o; break; }
                        if (existing != null) { f.SetValue(c, existing); continue; }
                    }
                    if (!plain && ft.Assembly != typeof(Object).Assembly && go.placeholderDepth >= MaxDepth) continue;
                    Transform child = go.transform.FindPath(f.Name, false);
                    if (ReferenceEquals(child, null))
                        child = GameObject.MakePlaceholder(f.Name, go.transform).transform;
                    object value;
                    if (ft == typeof(GameObject)) value = child.gameObject;
                    else if (ft == typeof(Transform) || ft == typeof(RectTransform)) value = child;
                    else value = child.gameObject.FindOrAdd(ft);
                    if (value != null) f.SetValue(c, value);
                }
                catch (Exception e)
                {
                    Debug.LogWarning("placeholder for " + c.GetType().Name + "." + f.Name + " failed: " + e.Message);
                }
            }
        }
    }

    // Instantiate: copies a GameObject tree with its components; references inside the tree point to the copies.
    internal static class Cloner
    {
        static readonly Assembly engineAssembly = typeof(Object).Assembly;

        public static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (ReferenceEquals(srcGo, null) && !ReferenceEquals(srcComp, null)) srcGo = srcComp.gameObject;
            if (ReferenceEquals(srcGo, null)) return original.CloneAsset();

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> pairs = new List<Component>();
            GameObject copy;
            EngineHost.suspend++;
            try
            {
                copy = CopyTree(srcGo, null, map, pairs);
                copy.name = srcGo.name + "(Clone)";
                for (int i = 0; i < pairs.Count; i += 2) CopyFields(pairs[i], pairs[i + 1], map);
                if (copy.placeholder)
                    for (int i = 1; i < pairs.Count; i += 2) Placeholders.Fill(pairs[i]);
                if (!ReferenceEquals(parent, null)) copy.transform.SetParent(parent, worldStays);
                if (pos.HasValue) copy.transform.position = pos.Value;
                if (rot.HasValue) copy.transform.rotation = rot.Value;
            }
            finally { EngineHost.suspend--; }
            EngineHost.Refresh(copy);
            if (!ReferenceEquals(srcComp, null))
            {
                Object mapped;
                return map.TryGetValue(srcComp, out mapped) ? mapped : null;
            }
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject dst = new GameObject(src.name);
            dst.SetActiveRaw(src.activeSelf);
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.placeholder = src.placeholder;
            dst.placeholderDepth = src.placeholderDepth;
            dst.absent = src.absent;
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            map[st] = dt;
            if (!ReferenceEquals(parent, null)) dt.SetParent(parent, false);
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            RectTransform sr = st as RectTransform, dr = dt as RectTransform;
            if (!ReferenceEquals(sr, null) && !ReferenceEquals(dr, null))
            {
                dr.sizeDelta = sr.sizeDelta;
                dr.pivot = sr.pivot;
                dr.anchorMin = sr.anchorMin;
                dr.anchorMax = sr.anchorMax;
            }
            foreach (Component c in src.components)
            {
                if (c.destroyed || c is Transform) continue;
                Component n = dst.CreateComponent(c.GetType());
                Behaviour b = c as Behaviour;
                if (!ReferenceEquals(b, null)) ((Behaviour)n).enabled = b.enabled;
                map[c] = n;
                pairs.Add(c);
                pairs.Add(n);
            }
            foreach (Transform child in st.children)
                if (!child.destroyed) CopyTree(child.gameObject, dt, map, pairs);
            return dst;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object m;
                return map.TryGetValue(o, out m) ? m : o;
            }
            return value;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Placeholders.OwnFields(src.GetType()))
            {
                if (f.IsStatic || f.IsLiteral || f.IsInitOnly) continue;
                bool engineType = f.DeclaringType.Assembly == engineAssembly;
                if (!engineType && !Placeholders.IsSerialized(f)) continue;
                Type ft = f.FieldType;
                if (typeof(Delegate).IsAssignableFrom(ft)) continue;
                object v = f.GetValue(src);
                if (v == null) { f.SetValue(dst, null); continue; }
                if (v is Object) v = Remap(v, map);
                else if (ft.IsArray)
                {
                    Array a = (Array)v;
                    Array b = Array.CreateInstance(ft.GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
                    v = b;
                }
                else if (v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                {
                    IList list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object item in (IList)v) list.Add(Remap(item, map));
                    v = list;
                }
                else if (!ft.IsValueType && v.GetType().Assembly == engineAssembly && v.GetType().Name.Contains("Event") && v.GetType().GetConstructor(Type.EmptyTypes) != null)
                {
                    v = Activator.CreateInstance(v.GetType());
                }
                // Any other value is handed to the copy as the same reference, such as an object
                // of a [Serializable] class. Unity serializes such a field by value, so its copy
                // gets its own instance, with references inside it remapped. Here original and
                // copy share one instance.
                f.SetValue(dst, v);
            }
        }
    }
}
