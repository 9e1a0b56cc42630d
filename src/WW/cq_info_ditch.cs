/*
 * Holds one packaging channel row. readFromReader reads the channel name, company and product
 * names, bundle identifier, default icon, version, keystore path and password, key alias name and
 * password, scripting pass and apk name from the reader's current row. Every column except id is
 * read as a string and kept exactly as stored. The id is also copied into the inherited InfoID.
 * The class only carries these values; it does not open the keystore or use the passwords itself.
 */
using Mono.Data.Sqlite;
using UnityEngine;

namespace WW
{
    public class cq_info_ditch : WWObject, IReadSql
    {
        private int id;
        /// <summary>
        /// 渠道
        /// </summary>
		private string channel;
        /// <summary>
        /// 公司名
        /// </summary>
		private string companyName;
        /// <summary>
        /// 包名
        /// </summary>
		private string productName;
		/// <summary>
		/// Text of the bundleldentifier column; the field, property and column share this spelling.
		/// </summary>
		private string bundleldentifier;
		/// <summary>
		/// Icon name kept as the raw string from the defaulticon column.
		/// </summary>
		private string defaulticon;
        /// <summary>
        /// 版本号
        /// </summary>
		private string bundleVerion;
        /// <summary>
        /// keystore地址
        /// </summary>
		private string keystorePath;
        /// <summary>
        /// keystore密码
        /// </summary>
		private string keystorePass;
        /// <summary>
        /// key别名
        /// </summary>
		private string keyaliasName;
        /// <summary>
        /// key别名密码
        /// </summary>
		private string keyaliasPass;
        /// <summary>
        /// 脚本打包密码
        /// </summary>
		private string scriptingPass;
		/// <summary>
		/// Output package name taken from the apkName column.
		/// </summary>
		private string apkName;


		public int Id { get => id; set => id = value; }
		public string Channel { get => channel; set => channel = value; }
		public string CompanyName { get => companyName; set => companyName = value; }
		public string ProductName { get => productName; set => productName = value; }
		public string Bundleldentifier { get => bundleldentifier; set => bundleldentifier = value; }
		public string Defaulticon { get => defaulticon; set => defaulticon = value; }
		public string BundleVerion { get => bundleVerion; set => bundleVerion = value; }
		public string KeystorePath { get => keystorePath; set => keystorePath = value; }
		public string KeystorePass { get => keystorePass; set => keystorePass = value; }
		public string KeyaliasName { get => keyaliasName; set => keyaliasName = value; }
		public string KeyaliasPass { get => keyaliasPass; set => keyaliasPass = value; }
		public string ScriptingPass { get => scriptingPass; set => scriptingPass = value; }
		public string ApkName { get => apkName; set => apkName = value; }

		/// <summary>
		/// Each column is looked up by name, so any column order in the query works. A lookup that
		/// throws stops the assignments after it.
		/// </summary>
		public void readFromReader(SqliteDataReader read)
		{
			Id = read.GetInt32(read.GetOrdinal("id"));
			// Copy the key into the base class so InfoID matches Id.
			this.InfoID = Id;
			Channel = read.GetString(read.GetOrdinal("channel"));
			CompanyName = read.GetString(read.GetOrdinal("companyName"));
			ProductName = read.GetString(read.GetOrdinal("productName"));
			Bundleldentifier = read.GetString(read.GetOrdinal("bundleldentifier"));
			Defaulticon = read.GetString(read.GetOrdinal("defaulticon"));
			BundleVerion = read.GetString(read.GetOrdinal("bundleVerion"));
			KeystorePath = read.GetString(read.GetOrdinal("keystorePath"));
			KeystorePass = read.GetString(read.GetOrdinal("keystorePass"));
			KeyaliasName = read.GetString(read.GetOrdinal("keyaliasName"));
			KeyaliasPass = read.GetString(read.GetOrdinal("keyaliasPass"));
			ScriptingPass = read.GetString(read.GetOrdinal("scriptingPass"));
			ApkName = read.GetString(read.GetOrdinal("apkName"));
		}
	}
}
