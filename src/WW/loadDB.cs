/*
 * Resolves assets by file name from either an asset bundle or Unity's Resources folder. Load looks
 * the bare name (directory and extension stripped) up in mAssets to find a bundle, opens that
 * bundle from Spark.SparkTools.assetsPath once, caches it, then loads from it. With no bundle it
 * falls back to Resources.Load. LoadDBConfigAsset tries the separate config bundle first and goes
 * through Load only when that finds nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;

namespace WW {
    public class loadDB {
        /// <summary>
        /// Maps an asset name without extension to the name of the bundle file that holds it. While
        /// it is null, Load never picks a bundle by itself.
        /// </summary>
        private static Dictionary<string, string> mAssets = null;
        private static AssetBundle m_dbConfigBundle = null;

        /// <summary>
        /// Bundles opened by Load, keyed by bundle name, so each bundle file is opened at most
        /// once.
        /// </summary>
        static Dictionary<string, AssetBundle> mUsedBundles = new Dictionary<string, AssetBundle>();

        static byte[] mTempBuffer = new byte[4096];

        public static TextAsset LoadDBConfigAsset(string name, AssetBundle bbbbb_only_for_call_deled) {
            UnityEngine.Object assetTemp = null;
            if (null != m_dbConfigBundle) {
                var n = Path.GetFileNameWithoutExtension(name);
                assetTemp = m_dbConfigBundle.LoadAsset(n, typeof(TextAsset));
            }

            if (null == assetTemp) {
                return loadDB.Load<TextAsset>(name);
            }
            else {
                return assetTemp as TextAsset;
            }
        }

        public static T Load<T>(string path, AssetBundle bundle = null) where T : UnityEngine.Object {
            return Load(path, typeof(T), bundle) as T;
        }

        public static UnityEngine.Object Load(string path, System.Type systemTypeInstance, AssetBundle bundle = null) {
            string name2 = Path.GetFileNameWithoutExtension(path);
            // A bundle passed in by the caller wins, and the map is consulted only when none is
            // given. If the bundle file is missing, bundle stays null and the Resources fallback
            // below runs.
            if (null == bundle && null != mAssets && mAssets.ContainsKey(name2)) {
                string bundleName = mAssets[name2];
                if (!mUsedBundles.TryGetValue(bundleName, out bundle)) {
                    string path2 = Path.Combine(Spark.SparkTools.assetsPath, bundleName + ".assetbundle");
                    if (File.Exists(path2)) {
                        bundle = AssetBundle.LoadFromFile(path2);
                        mUsedBundles.Add(bundleName, bundle);
                    }
                }
            }

            UnityEngine.Object result = null;
            if (null != bundle) {
                result = bundle.LoadAsset(name2, systemTypeInstance);
            }
            else {
                // Resources paths take no extension, so the text after the last dot is cut:
                // "db/items.txt" becomes "db/items". The idx > 0 test keeps a name starting with a
                // dot whole.
                int idx = path.LastIndexOf(".");
                if (idx > 0) {
                    path = path.Substring(0, idx);
                }
                result = Resources.Load(path, systemTypeInstance);
            }

            return result;
        }

        //uncompress an assetbundle file directly in memory
        private static byte[] TryUncompress(byte[] data) {
            if (  data.Length > 6 &&
                data[0] == (byte)'S' &&
                data[1] == (byte)'P' &&
                data[2] == (byte)'A' &&
                data[3] == (byte)'R' &&
                data[4] == (byte)'K' &&
                data[5] == 0) {
                GZipInputStream inputStream = new GZipInputStream(new MemoryStream(data, 6, data.Length - 6));

                MemoryStream outputStream = new MemoryStream();
                int bytesRead = 0;
                while ((bytesRead = inputStream.Read(mTempBuffer, 0, mTempBuffer.Length)) != 0) {
                    outputStream.Write(mTempBuffer, 0, bytesRead);
                }
                inputStream.Close();
                data = outputStream.ToArray();
            }
            return data;
        }
    }
}
