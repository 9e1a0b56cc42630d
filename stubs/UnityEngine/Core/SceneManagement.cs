// Stand-in for the Unity engine's UnityEngine.SceneManagement (no Unity here): scenes are built from a registry of root objects and their script names.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int handle;

        internal Scene(int handle) { this.handle = handle; }

        public string name { get { SceneManager.Loaded s = SceneManager.Info(handle); return s == null ? null : s.name; } }

        /// <summary>
        /// The path is built from the name under a fixed folder. Unity returns the path the scene
        /// asset really has in the build settings.
        /// </summary>
        public string path { get { string n = name; return n == null ? null : "Assets/Scenes/" + n + ".unity"; } }

        public int buildIndex { get { SceneManager.Loaded s = SceneManager.Info(handle); return s == null ? -1 : s.buildIndex; } }

        public GameObject[] GetRootGameObjects()
        {
            // For a handle that is no longer loaded, this simply gives an empty array. Unity
            // throws an ArgumentException for a scene that isn't loaded.
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject g in EngineHost.Roots())
                if (g.sceneHandle == handle) list.Add(g);
            return list.ToArray();
        }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).handle == handle; }
        public override int GetHashCode() { return handle; }
    }

    // One root object of a registered scene: its name and the script types on it (by name).
    public class SceneRootSpec
    {
        public string name;
        public bool inactive;
        public List<string> components = new List<string>();

        public SceneRootSpec() { }
    }

    // The table of scenes the player can load: name -> roots; build index = order of registration (0 = first).
    public static class SceneRegistry
    {
        static List<KeyValuePair<string, List<SceneRootSpec>>> scenes = new List<KeyValuePair<string, List<SceneRootSpec>>>();
        static Dictionary<string, List<string>> prefabs = new Dictionary<string, List<string>>();

        // A blank prefab for a Resources path, holding what the table's "Prefabs:" line gives that path.
        internal static GameObject Prefab(string path, string name)
        {
            GameObject go = Placeholders.Prefab(name);
            List<string> types;
            if (prefabs.TryGetValue(path, out types)) AddTypes(go, types, "prefab " + path);
            // "path/Child=Types": the scripts on that blank child of the prefab.
            foreach (KeyValuePair<string, List<string>> kv in prefabs)
                if (kv.Key.StartsWith(path + "/")) AddTypes(go.transform.FindPath(kv.Key.Substring(path.Length + 1), true).gameObject, kv.Value, "prefab " + kv.Key);
            return go;
        }

        // Adds "Type(field=value,...)" scripts with those fields set as the scene set them (see Placeholders.SetField); "-Type" marks a script the object holds none of.
        internal static void AddTypes(GameObject go, List<string> components, string where)
        {
            foreach (string component in components)
            {
                bool none = component.StartsWith("-");
                string typeName = TypeOnly(component.TrimStart('-'));
                Type t = TypeFinder.Find(typeName);
                if (t == null) { Debug.LogError(where + ": no script type named " + typeName); continue; }
                if (none) { (go.absent = go.absent ?? new List<Type>()).Add(t); continue; }
                Component c = go.FindComponent(t) ?? go.AddComponentInternal(t, false);
                int open = component.IndexOf('(');
                if (open < 0) continue;
                foreach (string arg in component.Substring(open + 1).TrimEnd(')').Split(','))
                {
                    string[] kv = arg.Split('=');
                    if (kv.Length == 2) Placeholders.SetField(c, kv[0].Trim(), kv[1].Trim());
                }
            }
        }

        public static void Register(string sceneName, IEnumerable<SceneRootSpec> roots)
        {
            List<SceneRootSpec> list = new List<SceneRootSpec>(roots);
            for (int i = 0; i < scenes.Count; i++)
                if (scenes[i].Key == sceneName) { scenes[i] = new KeyValuePair<string, List<SceneRootSpec>>(sceneName, list); return; }
            scenes.Add(new KeyValuePair<string, List<SceneRootSpec>>(sceneName, list));
        }

        // "Type(list=3,other=2)" -> "Type": the words in brackets give list fields of the scene's script blank entries.
        internal static string TypeOnly(string component)
        {
            int p = component.IndexOf('(');
            return p < 0 ? component.Trim() : component.Substring(0, p).Trim();
        }

        // One line of the scene table: "Name: root; root; ..." where a root is "ObjName=TypeA+TypeB", "TypeA+TypeB"
        // (named after its first type) or "ObjName" (a blank object); "!" before a root says the scene holds it inactive.
        // A type may carry "(field=value,...)" (see Placeholders.SetField). A second line of a scene adds its roots to the
        // first one's. Returns false for blank and comment lines.
        public static bool RegisterLine(string line)
        {
            if (line == null) return false;
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return false;
            int colon = line.IndexOf(':');
            if (colon <= 0) { Debug.LogWarning("scene table: no ':' in line: " + line); return false; }
            string sceneName = line.Substring(0, colon).Trim();
            if (sceneName == "Prefabs")
            {
                // "Prefabs: Resources/path=TypeA(field=N)+-TypeB; ...": what those blank prefabs hold.
                foreach (string entry in line.Substring(colon + 1).Split(';'))
                {
                    int at = entry.IndexOf('=');
                    if (at > 0) prefabs[entry.Substring(0, at).Trim()] = new List<string>(entry.Substring(at + 1).Split('+', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
                }
                return false;
            }
            List<SceneRootSpec> roots = new List<SceneRootSpec>();
            foreach (string rawRoot in line.Substring(colon + 1).Split(';'))
            {
                string r = rawRoot.Trim();
                if (r.Length == 0) continue;
                SceneRootSpec spec = new SceneRootSpec();
                spec.inactive = r.StartsWith("!");
                r = r.TrimStart('!');
                string types = r;
                int eq = r.IndexOf('=');
                if (r.IndexOf('(') >= 0 && eq > r.IndexOf('(')) eq = -1;
                if (eq >= 0)
                {
                    spec.name = r.Substring(0, eq).Trim();
                    types = r.Substring(eq + 1);
                }
                bool explicitName = eq >= 0;
                foreach (string t in types.Split('+'))
                    if (t.Trim().Length > 0) spec.components.Add(t.Trim());
                if (!explicitName)
                {
                    if (!r.Contains("+") && TypeFinder.Find(TypeOnly(r)) == null) { spec.name = r; spec.components.Clear(); }
                    else spec.name = spec.components.Count > 0 ? TypeOnly(spec.components[0]) : r;
                }
                roots.Add(spec);
            }
            List<SceneRootSpec> earlier = Roots(sceneName);
            if (earlier != null) earlier.AddRange(roots); else Register(sceneName, roots);
            return true;
        }

        public static int LoadTable(string file)
        {
            int n = 0;
            Clear();
            foreach (string line in File.ReadAllLines(file))
                if (RegisterLine(line)) n++;
            return n;
        }

        public static void Clear() { scenes.Clear(); prefabs.Clear(); }

        public static int IndexOf(string sceneName)
        {
            for (int i = 0; i < scenes.Count; i++)
                if (scenes[i].Key == sceneName) return i;
            return -1;
        }

        public static string NameAt(int index)
        {
            return index >= 0 && index < scenes.Count ? scenes[index].Key : null;
        }

        public static List<SceneRootSpec> Roots(string sceneName)
        {
            int i = IndexOf(sceneName);
            return i < 0 ? null : scenes[i].Value;
        }
    }

    public static class SceneManager
    {
        internal class Loaded
        {
            public string name;
            public int buildIndex;
            public bool loaded;
        }

        class Request
        {
            public string name;
            public LoadSceneMode mode;
            public AsyncOperation op;
            public bool unload;
        }

        internal const int DontDestroyHandle = -1;
        static int nextHandle = 1;
        static Dictionary<int, Loaded> scenes = new Dictionary<int, Loaded>();
        static List<Request> pending = new List<Request>();
        /// <summary>
        /// Until a load is processed, the active scene is an empty one named "" with build index
        /// -1. Unity starts with the scene at build index 0 already loaded and active.
        /// </summary>
        static int active = NewHandle("", -1);

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        static int NewHandle(string name, int index)
        {
            int h = nextHandle++;
            if (scenes == null) scenes = new Dictionary<int, Loaded>();
            scenes[h] = new Loaded { name = name, buildIndex = index, loaded = true };
            return h;
        }

        internal static int ActiveHandle { get { return active; } }

        internal static Loaded Info(int handle)
        {
            if (handle == DontDestroyHandle) return new Loaded { name = "DontDestroyOnLoad", buildIndex = -1, loaded = true };
            Loaded l;
            return scenes.TryGetValue(handle, out l) ? l : null;
        }

        internal static Scene SceneOfHandle(int handle) { return new Scene(handle); }

        public static Scene GetActiveScene() { return new Scene(active); }

        static string Resolve(string sceneName)
        {
            if (SceneRegistry.IndexOf(sceneName) >= 0) return sceneName;
            // Names may be given as paths ("Assets/Scenes/Login.unity").
            string plain = Path.GetFileNameWithoutExtension(sceneName ?? "");
            return SceneRegistry.IndexOf(plain) >= 0 ? plain : null;
        }

        static AsyncOperation Enqueue(string sceneName, LoadSceneMode mode)
        {
            string resolved = Resolve(sceneName);
            if (resolved == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            pending.Add(new Request { name = resolved, mode = mode, op = op });
            return op;
        }

        public static void LoadScene(string sceneName) { Enqueue(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Enqueue(sceneName, mode); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            string n = SceneRegistry.NameAt(sceneBuildIndex);
            if (n == null) { Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex); return; }
            Enqueue(n, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return Enqueue(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Enqueue(sceneName, mode); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            string n = SceneRegistry.NameAt(sceneBuildIndex);
            if (n == null) { Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex); return null; }
            return Enqueue(n, mode);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            // Any name is queued, even one that isn't loaded, and an unknown name just completes
            // the operation with nothing unloaded. Unity rejects an invalid scene instead of
            // returning a completed operation.
            AsyncOperation op = new AsyncOperation();
            pending.Add(new Request { name = sceneName, op = op, unload = true });
            return op;
        }

        // Called by EngineHost at the start of a frame.
        internal static void ProcessPending()
        {
            if (pending.Count == 0) return;
            Request[] batch = pending.ToArray();
            pending.Clear();
            foreach (Request r in batch)
            {
                if (r.unload) { Unload(r.name); r.op.Complete(); continue; }
                if (!r.op.allowSceneActivation)
                {
                    r.op.SetProgress(0.9f);
                    // A held request goes back into the queue while later requests in the same
                    // batch still load. In Unity a load held by allowSceneActivation keeps the
                    // operations queued after it waiting.
                    pending.Add(r);
                    continue;
                }
                Load(r.name, r.mode);
                r.op.Complete();
            }
        }

        static void Unload(string sceneName)
        {
            foreach (KeyValuePair<int, Loaded> kv in new List<KeyValuePair<int, Loaded>>(scenes))
            {
                if (kv.Value.name != sceneName) continue;
                Scene s = new Scene(kv.Key);
                foreach (GameObject g in s.GetRootGameObjects()) EngineHost.DestroyNow(g);
                kv.Value.loaded = false;
                Action<Scene> u = sceneUnloaded;
                if (u != null) u(s);
                scenes.Remove(kv.Key);
                if (active == kv.Key)
                {
                    active = 0;
                    foreach (int h in scenes.Keys) { active = h; break; }
                    // When the last scene is removed, a fresh unnamed scene becomes active. Unity
                    // does not allow unloading the last loaded scene.
                    if (active == 0) active = NewHandle("", -1);
                }
            }
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject g in EngineHost.Roots())
                    if (g.sceneHandle != DontDestroyHandle) EngineHost.DestroyNow(g);
                foreach (KeyValuePair<int, Loaded> kv in new List<KeyValuePair<int, Loaded>>(scenes))
                {
                    kv.Value.loaded = false;
                    Action<Scene> u = sceneUnloaded;
                    if (u != null && kv.Value.name.Length > 0) u(new Scene(kv.Key));
                }
                scenes.Clear();
            }
            int handle = NewHandle(sceneName, SceneRegistry.IndexOf(sceneName));
            Scene old = GetActiveScene();
            if (mode == LoadSceneMode.Single) active = handle;
            List<GameObject> made = new List<GameObject>();
            EngineHost.suspend++;
            try
            {
                // The scene is assembled from the registered table: each root becomes a new
                // GameObject holding only the listed scripts and fields. Unity instead
                // deserializes the scene file with all its objects, children, components and
                // stored values.
                foreach (SceneRootSpec spec in SceneRegistry.Roots(sceneName))
                {
                    // "Root/Child=Types": the scripts go on that blank child of an earlier root (a panel of its prefab).
                    GameObject go = null;
                    int slash = spec.name.IndexOf('/');
                    if (slash > 0)
                        foreach (GameObject r in made)
                            if (go == null && r.name == spec.name.Substring(0, slash))
                            {
                                Transform t = r.transform.FindPath(spec.name.Substring(slash + 1), true);
                                if (!ReferenceEquals(t, null)) go = t.gameObject;
                            }
                    bool child = go != null;
                    if (!child)
                    {
                        go = new GameObject(spec.name);
                        go.sceneHandle = handle;
                        go.placeholder = true;
                    }
                    // Unity's default camera object carries the MainCamera tag.
                    if (spec.name == "Main Camera") go.tag = "MainCamera";
                    if (spec.inactive) go.SetActiveRaw(false);
                    SceneRegistry.AddTypes(go, spec.components, "scene " + sceneName);
                    if (!child) made.Add(go);
                }
            }
            finally { EngineHost.suspend--; }
            EngineHost.levelLoadTime = Time.gameTime;
            foreach (GameObject go in made) EngineHost.Refresh(go);
            if (mode == LoadSceneMode.Single)
            {
                Action<Scene, Scene> c = activeSceneChanged;
                if (c != null) c(old, new Scene(handle));
            }
            Action<Scene, LoadSceneMode> l = sceneLoaded;
            if (l != null) l(new Scene(handle), mode);
        }

        internal static void ResetAll()
        {
            pending.Clear();
            scenes.Clear();
            active = NewHandle("", -1);
        }
    }
}
