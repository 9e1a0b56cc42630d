// Stand-in for the Unity engine's UnityEngine.Resources, TextAsset and ScriptableObject (no Unity here): assets read from a Resources folder next to the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        string content;
        byte[] data;

        public TextAsset() : this("") { }

        public TextAsset(string text)
        {
            content = text ?? "";
        }

        internal TextAsset(byte[] bytes, string assetName)
        {
            data = bytes;
            name = assetName;
        }

        public string text
        {
            get
            {
                if (content == null)
                {
                    int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                    content = Encoding.UTF8.GetString(data, start, data.Length - start);
                }
                return content;
            }
        }

        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt", ".md" };
        static Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static string RootFolder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static string FindFile(string path)
        {
            string full = Path.Combine(RootFolder, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            string file = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == file) return f;
            return null;
        }

        static bool IsText(string file)
        {
            return Array.IndexOf(textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0;
        }

        static string LastPart(string path)
        {
            int cut = path.LastIndexOf('/');
            return cut < 0 ? path : path.Substring(cut + 1);
        }

        // Builds the asset for a path: text files become TextAssets; anything without a file becomes a blank stand-in.
        static Object Make(string path, Type type, string file)
        {
            if (file != null && IsText(file) && (type == typeof(Object) || type == typeof(TextAsset)))
                return new TextAsset(File.ReadAllBytes(file), LastPart(path));
            if (type == typeof(TextAsset)) return null;
            if (file != null && type == typeof(Object))
            {
                Type byExt = TypeFromExtension(Path.GetExtension(file).ToLowerInvariant());
                if (byExt != null) return Make(path, byExt, null);
            }
            if (type == typeof(Object) || type == typeof(GameObject))
                return SceneManagement.SceneRegistry.Prefab(path, LastPart(path));
            if (typeof(Component).IsAssignableFrom(type))
                return SceneManagement.SceneRegistry.Prefab(path, LastPart(path)).GetComponent(type);
            // Any other type with a parameterless constructor is created fresh whether or not a
            // file exists. Unity gives null when no asset of that type is at the path.
            if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                Object o = (Object)Activator.CreateInstance(type);
                o.name = LastPart(path);
                return o;
            }
            return null;
        }

        static Type TypeFromExtension(string ext)
        {
            string n = null;
            if (ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".tga" || ext == ".psd") n = "UnityEngine.Texture2D";
            else if (ext == ".mat") n = "UnityEngine.Material";
            else if (ext == ".wav" || ext == ".mp3" || ext == ".ogg") n = "UnityEngine.AudioClip";
            else if (ext == ".prefab") return typeof(GameObject);
            return n == null ? null : TypeFinder.Find(n);
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            if (systemTypeInstance == null) systemTypeInstance = typeof(Object);
            string key = systemTypeInstance.FullName + "|" + path;
            Object found;
            if (cache.TryGetValue(key, out found) && found) return found;
            found = Make(path, systemTypeInstance, FindFile(path));
            if (found) cache[key] = found;
            return found;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            Object[] all = LoadAll(path, typeof(T));
            List<T> list = new List<T>();
            foreach (Object o in all) if (o is T) list.Add((T)o);
            return list.ToArray();
        }

        // Every file directly in the folder (or the file itself) that can be made as the asked type.
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string dir = Path.Combine(RootFolder, (path ?? "").Replace('\\', '/'));
            List<string> names = new List<string>();
            if (Directory.Exists(dir))
            {
                string[] files = Directory.GetFiles(dir);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string f in files)
                {
                    if (f.EndsWith(".meta", StringComparison.Ordinal)) continue;
                    string n = Path.GetFileNameWithoutExtension(f);
                    if (!names.Contains(n)) names.Add(n);
                }
                foreach (string n in names)
                {
                    Object o = Load((path.Length > 0 ? path.TrimEnd('/') + "/" : "") + n, systemTypeInstance);
                    if (o) list.Add(o);
                }
            }
            else if (FindFile(path) != null)
            {
                Object o = Load(path, systemTypeInstance);
                if (o) list.Add(o);
            }
            return list.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Completes at once and frees nothing. Unity's call runs over later frames and unloads
            // assets that nothing references.
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        internal static void ClearCache() { cache.Clear(); }
    }
}
