// Stand-in for the Unity engine's AssetBundle and its requests (no Unity here): a bundle file is recognised by its header, but no asset inside can be read, so loads give null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        private string source;
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public bool isStreamedSceneAssetBundle { get { return false; } }

        private static bool IsBundle(byte[] head)
        {
            if (head == null || head.Length < 7) return false;
            string sig = System.Text.Encoding.ASCII.GetString(head, 0, Math.Min(8, head.Length));
            return sig.StartsWith("UnityFS") || sig.StartsWith("UnityWeb") || sig.StartsWith("UnityRaw") || sig.StartsWith("UnityArc");
        }

        private static AssetBundle Open(string source, byte[] head)
        {
            if (!IsBundle(head)) return null;
            lock (loaded)
            {
                if (source != null)
                {
                    foreach (AssetBundle b in loaded)
                    {
                        if (b.source == source)
                        {
                            Debug.LogError("The AssetBundle '" + source + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                            return null;
                        }
                    }
                }
                AssetBundle bundle = new AssetBundle();
                bundle.source = source;
                bundle.name = source != null ? Path.GetFileName(source) : "";
                loaded.Add(bundle);
                return bundle;
            }
        }

        // Null when the file is missing or is not a bundle.
        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0); }

        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] head = new byte[8];
            using (FileStream fs = File.OpenRead(path))
            {
                fs.Seek((long)offset, SeekOrigin.Begin);
                int n = fs.Read(head, 0, head.Length);
                if (n < head.Length) Array.Resize(ref head, n);
            }
            return Open(Path.GetFullPath(path), head);
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return Open(null, binary); }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return AssetBundleCreateRequest.Done(LoadFromFile(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return AssetBundleCreateRequest.Done(LoadFromFile(path, crc)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return AssetBundleCreateRequest.Done(LoadFromMemory(binary)); }

        public static AssetBundle[] GetAllLoadedAssetBundles()
        {
            lock (loaded) return loaded.ToArray();
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in GetAllLoadedAssetBundles()) b.Unload(unloadAllObjects);
        }

        public bool Contains(string name) { return name != null && assets.ContainsKey(Path.GetFileNameWithoutExtension(name)); }

        public string[] GetAllAssetNames() { return new List<string>(assets.Keys).ToArray(); }
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            if (name == null) throw new ArgumentNullException("name");
            Object o;
            if (assets.TryGetValue(Path.GetFileNameWithoutExtension(name), out o) && (type == null || type.IsInstanceOfType(o))) return o;
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }

        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            foreach (Object o in assets.Values) if (type == null || type.IsInstanceOfType(o)) list.Add(o);
            return list.ToArray();
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            var list = new List<T>();
            foreach (Object o in assets.Values) if (o is T) list.Add((T)o);
            return list.ToArray();
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return AssetBundleRequest.Done(new[] { LoadAsset(name) }); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return AssetBundleRequest.Done(new[] { LoadAsset(name, type) }); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return AssetBundleRequest.Done(new Object[] { LoadAsset<T>(name) }); }
        public AssetBundleRequest LoadAllAssetsAsync() { return AssetBundleRequest.Done(LoadAllAssets()); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            lock (loaded) loaded.Remove(this);
            if (unloadAllLoadedObjects)
                foreach (Object o in assets.Values) Object.Destroy(o);
            assets.Clear();
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; private set; }

        internal static AssetBundleCreateRequest Done(AssetBundle bundle)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.assetBundle = bundle;
            r.Complete();
            return r;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        private Object[] all = new Object[0];

        public Object asset { get { return all.Length > 0 ? all[0] : null; } }
        public Object[] allAssets { get { return all; } }

        internal static AssetBundleRequest Done(Object[] found)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.all = Array.FindAll(found, o => !ReferenceEquals(o, null));
            r.Complete();
            return r;
        }
    }
}
