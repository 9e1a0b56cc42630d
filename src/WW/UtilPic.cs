/*
 * Turns picture and prefab names into Unity objects. Picture names resolve to an atlas name
 * through the info_resource table, and the atlas name resolves to a Resources folder through
 * info_altas_path. Both tables are copied from GameData into static dictionaries on first lookup.
 * setUISprite uses these two lookups to load an NGUI atlas, the texture helpers use folder plus
 * picture name, and LoadByIO instead reads a PNG straight from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace WW
{
	public class UtilPic
	{
		/// <summary>
		/// Keyed by Pic and filled lazily in getAltasName; when a Pic appears in several rows, the
		/// first row wins.
		/// </summary>
		static Dictionary<string ,info_resource >  info_resourceAllData;
		/// <summary>
		/// Keyed by Altas_name and filled lazily in getAltasPath under the same first-row-wins
		/// rule.
		/// </summary>
		static Dictionary<string ,info_altas_path >  info_altas_pathAllData;

		//新加入的方法吧
		public static Sprite LoadByIO(string name)
		{
			// The file is read from a PNG folder under Application.dataPath; a missing file makes
			// the FileStream constructor throw.
			string path=  Application.dataPath+"/PNG/"+name+".png";
			float wwTime = Time.time;
			FileStream itFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			itFileStream.Seek(0, SeekOrigin.Begin);

			//创建文件长度缓冲区
			byte[] bytes = new byte[itFileStream.Length];

			//读取文件
			itFileStream.Read(bytes, 0, (int) itFileStream.Length);
			itFileStream.Close();
			itFileStream.Dispose();
			itFileStream = null;
			//创建Texture
			//Texture 一定要给个长宽
			int itWidth=300;
			int itHeight=372;

			// 300x372 is only a starting size: LoadImage resizes the texture to the PNG's own
			// dimensions, which is why the sprite rect below reads width and height back from the
			// texture.
			Texture2D itTexture2D = new Texture2D(itWidth,itHeight);
			itTexture2D.LoadImage(bytes);


			return Sprite.Create(itTexture2D, new Rect(0, 0, itTexture2D.width, itTexture2D.height), new Vector2(0.5f,0.5f));//(图片，大小，原点)
		}

		public static Sprite  setUGUISprite(string loadName)
		{
			// Resources.Load takes a path relative to a Resources folder, without extension, and
			// returns null when nothing matches; that case is logged and null is returned.
			Sprite itSprite = Resources.Load(loadName, typeof(Sprite)) as Sprite;
			if( itSprite != null)
			{
				return itSprite;
			}
			else
			{
				Log.error("没找到图标"+loadName);
				return null;
			}

		}


		public static UISprite addNewUISprite (string PicName, GameObject parent)
		{
			GameObject tempUIWindow = NGUITools.AddChild (parent);
			UISprite itUISprite = tempUIWindow.AddComponent<UISprite> ();

			setUISprite (PicName, itUISprite);

			return itUISprite;
		}

		public static void setUISprite (string PicName, UISprite tempUISprite)
		{
			// If either lookup fails, only spriteName changes and the sprite keeps its current
			// atlas. Folder and atlas name are joined by plain concatenation: "UI/Atlas/" and
			// "Main" give "UI/Atlas/Main".
			string AltasName = getAltasName (PicName);
			string AltasPath;
			if (AltasName != null) {
				AltasPath = getAltasPath (AltasName);
				if (AltasPath != null) {
					UIAtlas itUIAtlas = Resources.Load (AltasPath + AltasName, (typeof(UIAtlas))) as UIAtlas;
					tempUISprite.spriteName = PicName;
					tempUISprite.atlas = itUIAtlas;
					tempUISprite.MakePixelPerfect ();
				} else {
					tempUISprite.spriteName = PicName;

				}
			} else {
				tempUISprite.spriteName = PicName;
			}

		}
		//生产个uitexture
		public static UITexture addNewTextureByNames (string names, GameObject parent)
		{
			// No child object is created when the texture is not found; the caller gets null.
			Texture2D itTexture = setTextureByPicName (names);

			if (itTexture != null) {
				GameObject texturegameObject = NGUITools.AddChild (parent);
				UITexture tempUITexture = texturegameObject.AddComponent<UITexture> ();
				tempUITexture.mainTexture = itTexture;
				tempUITexture.width = itTexture.width;
				tempUITexture.height = itTexture.height;
				return tempUITexture;
			}




			return null;
		}
		//=================== 动态加载方法

		public static Texture2D setTextureByPicName (string names)
		{
			string allName = getTextureAllName (names);
			if (!allName.Equals ("")) {
				
				return setTextureByAllPathName (allName);
			}
			return null;
		}
		//这个 要带路径的名字，因为有些文件放入别的文件里
		private static Texture2D setTextureByAllPathName (string names)
		{
			Texture2D itTexture = Resources.Load (names) as Texture2D;
			return itTexture;
		}
		//获得个绝对路径名
		private static string getTextureAllName (string PicName)
		{
			string AltasName = getAltasName (PicName);//名字

			if (AltasName != null && !AltasName.Equals ("")) {

				string AltasPath = getAltasPath (AltasName);
				if (AltasPath != null && !AltasPath.Equals ("")) {

					// The texture path uses the atlas folder plus the picture name, not the atlas
					// name: "UI/Tex/" and "icon" give "UI/Tex/icon". Returning an empty string
					// signals failure to setTextureByPicName.
					return AltasPath + PicName;

				}
			}
			return "";
		}

		//添加动态的物体的方法，比如体力，特效，显示加减，金钱价格，技能

		//这个能用
		public static GameObject addPerfabByAllPathName (string name, GameObject itRoot)
		{
			GameObject itTarget = UnityEngine.Object.Instantiate (UnityEngine.Resources.Load (name)) as UnityEngine.GameObject;
			if (itRoot != null) {
				// Assigning transform.parent keeps the world transform, so scale and local
				// position are reset afterwards to place the instance at the parent's origin at
				// unit scale.
				itTarget.transform.parent = itRoot.transform;
			}
			itTarget.transform.localScale = new Vector3 (1f, 1f, 1f);
			itTarget.transform.localPosition = new Vector3 (0, 0, 0);
			return itTarget;
		}

		static public string getAltasName (string picName)
		{
			// The cache is rebuilt when null or empty, so an empty info_resource table is re-read
			// on every call; getAltasPath rebuilds only when its cache is null.
			if (info_resourceAllData == null || info_resourceAllData.Count == 0) {
				info_resourceAllData = new Dictionary<string, info_resource> ();

				foreach (info_resource itTempData in GameData.getInstance.getTableAllData<info_resource>(TABLE_NAME.info_resource).Values) {
					if (!info_resourceAllData.ContainsKey (itTempData.Pic)) {
						info_resourceAllData.Add (itTempData.Pic, itTempData);
					}
				}
			}


			if (info_resourceAllData.ContainsKey (picName)) {
				return info_resourceAllData [picName].Altas;
			} else {
				return null;
			}
		}

		static public string getAltasPath (string altasName)
		{
			if (info_altas_pathAllData == null) {
				info_altas_pathAllData = new Dictionary<string, info_altas_path> ();

				foreach (info_altas_path itTempData in GameData.getInstance.getTableAllData<info_altas_path>(TABLE_NAME.info_altas_path).Values) {
					if (!info_altas_pathAllData.ContainsKey (itTempData.Altas_name)) {
						info_altas_pathAllData.Add (itTempData.Altas_name, itTempData);
					}
				}
			}

			if (info_altas_pathAllData.ContainsKey (altasName)) {
				return info_altas_pathAllData [altasName].Altas_path;
			} else {
				return null;
			}
		}

	}
}
