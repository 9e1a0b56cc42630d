/*
 * Typed readers for LitJson nodes. A missing key is logged and answered with 0, "" or false, and a
 * value of another type is retried through other conversions. Rotation helpers turn an object
 * toward a point on the x-z plane. UtilPath builds per-platform streaming and persistent paths and
 * copies packaged files into writable storage, creating any folders the copy needs.
 */
using System;
using System.IO;
using UnityEngine;
using LitJson;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;

namespace WW
{
	public class UtilJson
	{
		/// <summary>
		/// The returned writer already has an object open; the caller writes properties and must
		/// call WriteObjectEnd.
		/// </summary>
		public static JsonWriter createJson ()
		{
			JsonWriter writer = new JsonWriter (new System.Text.StringBuilder ());
			writer.WriteObjectStart ();
			return writer;
		}

		/// <summary>
		/// Any exception during the lookup, such as a node that is not a JSON object, is swallowed
		/// and yields false.
		/// </summary>
		public static bool hasNode (JsonData data, String dataCol)
		{
			if (data == null) {
				return false;
			}
			try {
				return ((IDictionary)data).Contains (dataCol);
			} catch {
			}
			return false;
		}

		public static long getLong (JsonData data, String dataCol)
		{
			if (hasNode (data, dataCol)) {
				try{
					// When the stored number is not a long, LitJson's cast throws and the value is
					// read again as an int; for example, a stored int 5 returns 5.
					return (long)data [dataCol];
				}catch{
					return getInt (data, dataCol);
				}
			} else {
				Log.error ("JsonData不包含" + dataCol);
				return 0;
			}
		}

		/// <summary>
		/// A missing key gives 0, but a present value of another type throws, because nothing here
		/// catches the cast.
		/// </summary>
		public static int getInt (JsonData data, String dataCol)
		{
			if (hasNode (data, dataCol))
				return (int)data [dataCol];
			else {
				Log.error ("JsonData不包含" + dataCol);
				return 0;
			}
		}

		/// <summary>
		/// Tries long, then int, then double, then parsing the text. A stored 2.5 fails the first
		/// two casts and returns 2.5f, and a string "3.5" reaches getStrToFloat.
		/// </summary>
		public static float getFloat (JsonData data, String dataCol)
		{
			if (hasNode (data, dataCol)) {
				try {
					return (long)data [dataCol];
				} catch {
					try {
						return getInt (data, dataCol);            
					} catch {
						if (data [dataCol].IsDouble)
							return (float)(double)data [dataCol];
						return getStrToFloat (data, dataCol);
					}
				}
			} else {
				Log.error ("JsonData不包含" + dataCol);
				return 0;
			}
		}

		/// <summary>
		/// float.Parse follows the current culture. A missing key gives "", which makes the parse
		/// throw FormatException.
		/// </summary>
		public static float getStrToFloat (JsonData data, String dataCol)
		{
			return float.Parse (getStr (data, dataCol));
		}

		/// <summary>
		/// Any non-array node gives 0; a null node throws.
		/// </summary>
		public static int getArrayLength (JsonData data)
		{
			if (data.IsArray)
				return data.Count;
			return 0;
		}

		public static JsonData getArrayIndex (JsonData data, int index)
		{
			return data [index];
		}

		/// <summary>
		/// A real bool is returned as is. Otherwise only an int 1 gives true, and a missing key
		/// ends up false through getInt returning 0.
		/// </summary>
		public static bool getBool (JsonData data, String dataCol)
		{
			try {
				return (bool)data [dataCol];
			} catch {
				if (getInt (data, dataCol) == 1) {
					return true;
				} else {
					return false;
				}
			}         
		}

		/// <summary>
		/// Returns null for a missing key or a node that cannot be indexed by name, so callers must
		/// check before reading further.
		/// </summary>
		public static JsonData getData (JsonData data, String dataCol)
		{
			try {
				return data [dataCol];
			} catch {
				return null;
			}

		}

		public static String getStr (JsonData data, String dataCol)
		{
			if (hasNode (data, dataCol))
				return ((string)data [dataCol]).Replace ("\\n", "\n");
			else {
				Log.error ("JsonData不包含" + dataCol);
				return "";
			}
		}

		/**
	 * A旋转 对象 go
	 * */
		public static void rotationGameobjectA (GameObject from, Vector3 go)
		{
			// Puts the target into the object's local space; Atan2(x, z) is the turn from local
			// forward toward it. A local target at (1, 0, 1) gives 45 degrees, applied around the
			// local y axis.
			Vector3 f = from.transform.InverseTransformPoint (go);        
			float angle = Mathf.Atan2 (f.x, f.z) * Mathf.Rad2Deg;
			from.transform.Rotate (0, angle, 0);
		}

		/// <summary>
		/// Treats x and z as a world point with y 0.
		/// </summary>
		public static void rotationGameobjectA (GameObject from, float x, float z)
		{
			Vector3 to = new Vector3 (x, 0, z);
			rotationGameobjectA (from, to);
		}
	}

	public class UtilPath
	{
		/// <summary>
		/// True only on Android and iOS players.
		/// </summary>
		public static bool getCopy ()
		{
			if (Application.platform == RuntimePlatform.Android) {
				return true;
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// With isCopyExist, an existing copy is deleted so a fresh one is written; without it, an
		/// existing file is left as is and true is returned. Any exception is logged and gives
		/// false.
		/// </summary>
		public static bool copy2Data (string fileName, bool isCopyExist = false)
		{
			try{
				string filePathSource = GetStreamingFilePath (fileName);
				string filePathTarget = GetPersistentFilePath (fileName);
				if (isCopyExist && File.Exists (filePathTarget)) {
					File.Delete (filePathTarget);
				}
				if (!File.Exists (filePathTarget)) {
					confirmPathExist (fileName);
					// On Android the source is inside the package and is only reachable by URL, so
					// it is fetched with UnityWebRequest. The empty loop blocks the calling thread
					// until the download finishes.
					if (Application.platform == RuntimePlatform.Android) {
						UnityWebRequest www = UnityWebRequest.Get (filePathSource);
						www.SendWebRequest ();
						do {
						} while (!www.isDone);
						File.WriteAllBytes (filePathTarget, www.downloadHandler.data);
						Log.error ("copy2Data writhPath " + filePathTarget + "/" + fileName);
					} else {
						// On other platforms a missing source is skipped silently and the method
						// still returns true.
						if (File.Exists (filePathSource)) {
							File.Copy (filePathSource, filePathTarget);
						}

					}
				}
				return true;
			}catch(Exception e){
				Log.error (fileName+"  copy2Data exception"+e.ToString ());
			}
			return false;
		}

		/// <summary>
		/// Creates each parent folder under the persistent path in turn. For "a/b/c.txt" it creates
		/// "a/" then "a/b/"; the last segment is treated as the file, and a name without "/"
		/// creates nothing.
		/// </summary>
		public static void confirmPathExist (string fileName)
		{
			string pathStr = "";
			string filesStr = fileName;
			while (filesStr.Contains("/")) {
				int index = filesStr.IndexOf ("/");
				string cStr = filesStr.Substring (0, (index + 1));
				pathStr += cStr;
				string pathTarget = GetPersistentFilePath (pathStr);
				filesStr=filesStr.Substring(index+1,filesStr.Length-index-1);
				if (!Directory.Exists (pathTarget)) {
					Directory.CreateDirectory (pathTarget);
				}
			}
		}

		public string Path {
			get {
				string path = null;
				if (Application.platform == RuntimePlatform.IPhonePlayer) {
				
					// Drops the last five characters of dataPath, then cuts at the last '/' and
					// appends "/Documents/". For example, "/x/App/Data" becomes "/x/App", then
					// "/x/Documents/".
					path = Application.dataPath.Substring (0, Application.dataPath.Length - 5);  
				
					path = path.Substring (0, path.LastIndexOf ('/')) + "/Documents/";
				} else {
					path = Application.dataPath + "/Resource/GameData/";
				}
				return path;
			}
		}

		public static string GetStreamingFilePath (string filename)
		{
			string path = "";
			if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
				path = Application.dataPath + "/StreamingAssets/" + filename;
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
                path = Application.dataPath + "/Raw/" + filename;
			else if (Application.platform == RuntimePlatform.Android)
				path = "jar:file://" + Application.dataPath + "!/assets/" + filename;//加载包内的文件  
			else
				path = Application.dataPath + "/config/" + filename;
			return path;
		}
		/// <summary>  
		/// 获取数据存储目录  
		/// </summary>  
		public static string GetPersistentFilePath2 (string filename)
		{
			string path;
			// On editor and desktop players this version resolves under dataPath; everywhere else
			// it uses persistentDataPath.
			if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
				path = Application.dataPath + "/" + filename;
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
				path = Application.persistentDataPath + "/" + filename;
			else if (Application.platform == RuntimePlatform.Android)
                path = Application.persistentDataPath + "/" + filename;
			else
                path = Application.persistentDataPath + "/" + filename;
			return path;
		}

		public static string GetPersistentFilePath (string filename)
		{
			string path;
			// Every branch resolves to persistentDataPath, so the result is the same on every
			// platform.
			if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
				path = Application.persistentDataPath + "/" + filename;
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
                path = Application.persistentDataPath + "/" + filename;
			else if (Application.platform == RuntimePlatform.Android)
                path = Application.persistentDataPath + "/" + filename;
			else
                path = Application.persistentDataPath + "/" + filename;
			return path;
		}
	}



}
