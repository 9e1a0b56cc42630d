/*
 * Returns the DescriptionAttribute text of an enum member, or the member name when it has none.
 * Also serves system settings from a cache keyed by each setting's Key. The cache is filled from
 * the system_setting table on the first lookup, and the typed getters all go through the string
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WW
{
	public class UtilEnum
	{
		/// <summary>
		/// 获取枚举值的附加字段
		/// </summary>
		/// <param name="e">The e.</param>
		/// <returns>System.String.</returns>
		public static string GetEnumDesc(TABLE_NAME e)
		{
			// Finds the member's field by the name ToString produces, then reads its attributes
			// without inheritance.
			object[] objs = e.GetType().GetField(e.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (objs.Length == 0)
				return e.ToString();
			else
				return ((DescriptionAttribute)objs[0]).Description;
		}


		/// <summary>
		/// 获取枚举值的附加字段2
		/// </summary>
		/// <param name="e">The e.</param>
		/// <returns>System.String.</returns>
		/// <exception cref="System.ArgumentNullException">Enumtype</exception>
		/// <exception cref="System.Exception">incorrect param type</exception>
		public static string GetEnumDesc<Ttype>(Ttype Enumtype)
		{
			if (Enumtype == null)
				throw new ArgumentNullException("Enumtype");
			// Accepts any type argument and rejects non-enum values at run time.
			if (!Enumtype.GetType().IsEnum)
				throw new Exception("incorrect param type");

			object[] objs = Enumtype.GetType().GetField(Enumtype.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (objs.Length == 0)
				return Enumtype.ToString();
			else
				return ((DescriptionAttribute)objs[0]).Description;
		}

		/// <summary>
		/// Built once on first use and never reloaded, so later table changes are not seen.
		/// </summary>
		private static Dictionary<string, system_setting> systemSetting;
		
		public static string getSystemValueStr(string key)
		{
			if(systemSetting == null)
			{
				systemSetting = new Dictionary<string, system_setting> ();
				var r = GameData.getInstance.getTableAllData<system_setting>(TABLE_NAME.system_setting);
				foreach(system_setting v in r.Values)
				{
					// When keys repeat, the first row read wins.
					if (!systemSetting.ContainsKey(v.Key))
					{
						systemSetting.Add(v.Key, v);
					}
				}
			}
			// An unknown key yields an empty string rather than an error.
			var value = "";
			if(systemSetting.ContainsKey(key))
			{
				value = systemSetting[key].Values;
			}
			return value;
		}
		public static int getSystemValueInt(string key)
		{
			var v = getSystemValueStr(key);
			// An empty or non-numeric value makes int.Parse throw FormatException, and float.Parse
			// below behaves the same way.
			return int.Parse(v);
		}
		public static float getSystemValueFloat(string key)
		{
			var v = getSystemValueStr(key);
			return float.Parse(v);
		}
		public static TypeValue getSystemValueTypeValue<T>(string key)
		{
			var value = getSystemValueStr(key);
            return UtilTools.splitTypeValueSingle<T>(value);
		}
		public static int[] getSystemValueIntArr(string key, char split = '|')
		{
			var value = getSystemValueStr(key);
			return UtilTools.splitInts(value, split);
		}
		public static string[] getSystemValueStrArr(string key, char split = '|')
		{
			var value = getSystemValueStr(key);
			return UtilTools.splitStrs(value, split);
		}
		public static bool getSystemValueBool(string key)
		{
			var value = getSystemValueInt(key);
			// Only exactly 1 counts as true, so "2" gives false.
			return value == 1 ? true : false;
		}
	}
}
