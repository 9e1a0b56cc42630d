// Stand-in for the Unity engine's AssetBundle (no Unity here): a bundle file is recognised by its header, but no asset inside can be read, so loads give null.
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

        /// <summary>
        /// The crc argument is ignored in this stub, unlike Unity, which checks a nonzero CRC
        /// against the bundle's uncompressed content before loading.
        /// </summary>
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

        /// <summary>
        /// The lookup uses the file name without extension, in a table this stub never fills, so it
        /// gives null for every non-null name, unlike Unity, which returns the named asset.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            if (name == null) throw new ArgumentNullException("name");
            Object o;
            if (assets.TryGetValue(Path.GetFileNameWithoutExtension(name), out o) && (type == null || type.IsInstanceOfType(o))) return o;
            return null;
        }
    }
}
