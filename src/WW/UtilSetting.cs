/*
 * Keeps string settings in a static dictionary that is loaded from and saved to setting.txt in
 * persistent storage, with a root element named setting and one child element per key. readSetting
 * replaces the dictionary contents, the getters read from memory, and writeXmlToFile must be
 * called to persist changes. UtilSettingJson writes a one-property JSON object to the same file
 * name.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using UnityEngine.Networking;
using LitJson;

namespace WW
{

    public class UtilSetting
	{
		public static readonly string SETTING_FILE = "setting.txt";

		private static Dictionary<String, String> settings = new Dictionary<String, String> ();

		/// <summary>
		/// 设置值
		/// </summary>
		public static void setSetting (String key, String value)
		{
			// Adds a new key or overwrites an existing one.
			if (settings.ContainsKey (key)) {
				settings [key] = value;
			} else {
				settings.Add (key, value);
			}   
		}
		/// <summary>
		/// 获取值
		/// </summary>
		public static String getSetting (String key)
		{
			if (settings.ContainsKey (key)) {
				return settings [key];
			} else {
				return null;
			}   
		}

		/// <summary>
		/// Only the exact text "0" gives false. A missing key makes Equals run on null and throw
		/// NullReferenceException.
		/// </summary>
		public static bool getSettingBool (String key)
		{
			if (getSetting (key).Equals ("0")) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A missing key passes null to int.Parse, which throws ArgumentNullException; non-numeric
		/// text throws FormatException.
		/// </summary>
		public static int getSettingInt (String key)
		{
			return int.Parse (getSetting (key));
		}
		/// <summary>
		/// 初始化读取设置
		/// </summary>
		public static void readSetting ()
		{
			try {
				// Clearing first means a failed or missing file leaves no stale values behind.
				settings.Clear ();
				if (System.IO.File.Exists (UtilPath.GetPersistentFilePath (SETTING_FILE))) {
					XmlDocument xd = new XmlDocument ();
					// No external resources are resolved while the document loads.
					xd.XmlResolver = null;
					xd.Load (UtilPath.GetPersistentFilePath (SETTING_FILE));
					// Each child's element name becomes the key and its text the value. A
					// duplicate name or a non-element child throws partway, so the dictionary may
					// be partly filled when the exception is logged.
					foreach (XmlElement wa in xd.SelectSingleNode("setting").ChildNodes) {
						settings.Add (wa.Name, wa.InnerText);
					}
				}
			} catch(Exception e) {
				Log.error("setting exception "+e.ToString());
			}
		}

		/*
		 * 保存设置
		 * */
		public static void writeXmlToFile ()
		{
			// Keys become element names, so each must be a valid XML name or CreateElement throws.
			// Save overwrites the whole file.
			XmlDocument xd = new XmlDocument ();
			XmlElement json = xd.CreateElement ("setting");
			xd.AppendChild (json);
			foreach (KeyValuePair<String, String> kvp in settings) {
				XmlElement child1 = xd.CreateElement (kvp.Key);
				child1.InnerText = kvp.Value;
				json.AppendChild (child1);
			}
			xd.Save (UtilPath.GetPersistentFilePath (SETTING_FILE));
		}
	}
    public class UtilSettingJson
	{
		public static readonly String SETTING_FILE = "setting.txt";
		public static readonly String MUSIC_BG = "musicBG";
		public static readonly String MUSIC_EFFECT = "musicEffect";
		public static readonly String isFristOpen = "isFristOpen";
		public static readonly String SysQuality = "SysQuality";

		public static void readSetting ()
		{
			// The file is opened and one line read only to prove it exists and is readable. If it
			// is missing or unreadable, the empty WriteJsonToFile overload is called.
			Boolean isFileExist = true;
			try {
				if (System.IO.File.Exists (UtilPath.GetPersistentFilePath (SETTING_FILE))) {
					using (StreamReader w = new StreamReader(UtilPath.GetPersistentFilePath (SETTING_FILE))) {
						w.ReadLine ();
					}
				} else {
					isFileExist = false;
				}
			} catch (Exception e) {
				Log.log (e);
				isFileExist = false;
			}
			if (!isFileExist) {
				WriteJsonToFile ();
			}
		}

		public static void WriteJsonToFile(string str){
			// Builds {"map": str} with str written as a JSON string value.
			StringBuilder sb = new StringBuilder ();
			JsonWriter writer = new JsonWriter (sb);
			writer.WriteObjectStart ();
			writer.WritePropertyName ("map");
			writer.Write (str);
			writer.WriteObjectEnd ();

			StreamWriter steamWriter;

			// Both branches call File.CreateText, which creates or truncates the file, so any
			// earlier content is replaced; only the log text differs.
			if (File.Exists (UtilPath.GetPersistentFilePath (SETTING_FILE))) {
				steamWriter= File.CreateText (UtilPath.GetPersistentFilePath (SETTING_FILE));
				Log.warn ("appendText");
			} else {
				steamWriter = File.CreateText (UtilPath.GetPersistentFilePath (SETTING_FILE));  
				Log.warn ("createText");
			}

			steamWriter.WriteLine (sb);
			steamWriter.Close ();  
		}

		public static void WriteJsonToFile ()
		{
		}

	}
}
