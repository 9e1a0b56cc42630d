/*
 * Opens the game's SQLite database in a way that depends on the platform and keeps table rows in
 * memory, keyed first by table enum and then by row id. initDatabase must run before loadTableAll,
 * getTableByID<T> or executeSql, because these call db directly. Rows are built by types that
 * implement IReadSql and stored under their InfoID. loadTableAll reads a whole table,
 * getTableByID<T> fetches single rows when they are not cached, and the non-generic getters only
 * read what is already cached. A name-to-scale map for skill targets is kept alongside, with
 * (1,1,1) as the default.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.IO;
using System.IO.IsolatedStorage;
using UnityEngine.Networking;

namespace WW
{
    public class GameData
    {
        private static GameData instance;
        /// <summary>
        /// Lazy singleton: the first access creates the instance and later accesses return the same
        /// one. No locking is done.
        /// </summary>
        public static GameData getInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameData();
                }
                return instance;
            }
        }
        /// <summary>
        /// Stays null until initDatabase runs, and also afterwards on any platform loadDbNew does
        /// not handle. Methods that call db without a check then throw NullReferenceException.
        /// </summary>
        private SQLiteHelper db;
        /// <summary>
        /// Every value is a Dictionary&lt;int, IReadSql&gt; created by confirmTableData, holding
        /// one table's rows keyed by InfoID. The values are typed as object, so readers cast them
        /// back.
        /// </summary>
        private Dictionary<TABLE_NAME, System.Object> dataMaps = new Dictionary<TABLE_NAME, System.Object>();

        public Dictionary<string, Vector3> skillTargetScale=new Dictionary<string, Vector3>();


        public Dictionary<TABLE_NAME, System.Object> DataMaps
        {
            get { return dataMaps; }
            // Replacing the map drops every cached table at once, and later lookups start from
            // empty slots.
            set { dataMaps = value; }
        }
        //加载数据库
        public void initDatabase(string sqlFileName, bool isCopy)
        {

            // isCopy is passed through unchanged. Any helper already held in db is replaced by the
            // new one.
            db = loadDbNew(sqlFileName, isCopy);
            

        }
        public void sqlUpdtaValue(string tableName, string[] colNames, string[] colValues, string key, string operation, string value) {
            // Silently does nothing before initDatabase or on unhandled platforms. The arguments
            // go to UpdateValues exactly as given.
            if (db != null)
            {
                db.UpdateValues(tableName, colNames, colValues, key, operation, value);

            }



        }
        /// <summary>
        /// On Android the database inside the APK cannot be opened directly, so it is copied out to
        /// persistent storage on every start, overwriting any earlier copy. The WWW load is
        /// busy-waited and blocks the main thread. On Linux the database in persistent storage is made
        /// from the SQL text shipped in Resources/db when it is missing or older. On any other
        /// platform this returns null, and isCopy is not used.
        /// </summary>
        public static SQLiteHelper loadDbNew(string sqlFileName, bool isCopy)
        {
            SQLiteHelper instance = null;

            if (Application.platform == RuntimePlatform.Android)
            {
                string appDBPath = Application.persistentDataPath + "/" + sqlFileName;
                if (File.Exists(appDBPath))
                {
                    Debug.LogError("appDBPath " + appDBPath);
                    File.Delete(appDBPath);
                }
                // jar:file URL that points into the assets folder inside the APK, which plain file
                // APIs cannot open.
                WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + sqlFileName);
                while (!loadDB.isDone)
                {

                }
                File.WriteAllBytes(appDBPath, loadDB.bytes);
                instance = new SQLiteHelper("URI=file:" + appDBPath);


            }
            else if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
            {

                // In the editor the file in StreamingAssets is opened in place with no copy, so
                // any writes change that file directly.
                string filepath = Application.streamingAssetsPath + "/" + sqlFileName;
                instance = new SQLiteHelper("data source=" + filepath);


            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On iOS the contents of StreamingAssets sit under the Raw folder of the app data
                // path.
                string filepath = Application.dataPath + "/Raw/" + sqlFileName;
                instance = new SQLiteHelper("data source=" + filepath);
            }
            else if (Application.platform == RuntimePlatform.LinuxPlayer)
            {
                string appDBPath = Application.persistentDataPath + "/" + sqlFileName;
                SqlTextDatabase.makeIfOlder(appDBPath);
                instance = new SQLiteHelper("data source=" + appDBPath);
            }
            return instance;
        }
        /// <summary>
        /// Returns a separate SqliteOperator that the caller owns, independent of the db field.
        /// When isCopy is true, the file is first copied to persistent storage and that copy is
        /// opened. Otherwise the StreamingAssets path is used.
        /// </summary>
        public static SqliteOperator loadDatabase(string sqlFileName, bool isCopy)
        {

            SqliteOperator instance = null;
          
            string appDBPath=null;
            Log.error("loadDatabase isCopy " + isCopy);
            if (isCopy)
            {
                //释放数据
                UtilPath.copy2Data(sqlFileName, false);
                 appDBPath = UtilPath.GetPersistentFilePath(sqlFileName);
            }
            else
            {
                 appDBPath = UtilPath.GetStreamingFilePath(sqlFileName);
            }
            
            Log.error("loadDatabase appDBPath " + appDBPath);
            if (Application.platform == RuntimePlatform.Android)
            {
                Log.error("loadDatabase if (Application.platform == RuntimePlatform.Android) " + appDBPath);
                // This connection string is only logged. The connection that is opened uses
                // appDBPath.
                string conn = "URI=file:" + Application.persistentDataPath + "/" + sqlFileName;
                Log.error("loadDatabase conn " + conn);
                Log.error("loadDatabase appDBPath " + appDBPath);
                instance = new SqliteOperator("URI=file:" + appDBPath);


            }
            else
            {
                instance = new SqliteOperator("data source=" + appDBPath);
            }
            

            return instance;
        }

        //执行sql语句
        public void executeSql(string sql)
        {
            db.ExecuteQuery(sql);

        }

        //关闭数据库
        public void closeSql()
        {
            db.closeSqlConnection();
        }

        //转换里类型。存储类型方便（如表2 语言叉分类型和表1中的0为同种类型）
        public TABLE_NAME getStorgeEnumIndex(TABLE_NAME type)
        {
            // Any value at or below zero, for example 0 or -1, is mapped to the info_goods_common
            // slot, so those tables share one cache dictionary.
            if ((int)type <= 0)
            {
                return TABLE_NAME.info_goods_common;
            }

            return type;
        }

        //确认是否存在对应的表数据，没有就创建一个新表
        public System.Object confirmTableData<T>(TABLE_NAME type) where T : WWObject, IReadSql, new()
        {
            // The slot is chosen by the mapped type. T is not used here, and a missing slot always
            // gets an empty Dictionary<int, IReadSql>.
            TABLE_NAME newType = getStorgeEnumIndex(type);
            System.Object obj = null;
            if (!DataMaps.ContainsKey(newType))
            {
                obj = new Dictionary<int, IReadSql>();
                DataMaps[newType] = obj;
            }
            obj = DataMaps[newType];

            return obj;
        }

        //加载整个表
        public void loadTableAll<T>(TABLE_NAME type) where T : WWObject, IReadSql, new()
        {
            TABLE_NAME newType = getStorgeEnumIndex(type);

            System.Object dataArray = null;
            //确保有值，没有会创建一个新键值
            dataArray = confirmTableData<T>(type);

            // The SQL uses the original type name, not newType. A table mapped onto
            // info_goods_common therefore reads its own SQL table but stores its rows in the
            // shared dictionary.
            string sql = "select * from " + type.ToString();
            SqliteDataReader sqlReader = db.ExecuteQuery(sql);

            if (dataArray is ArrayList)
            {
                ArrayList dataTable = dataArray as ArrayList;
                while (sqlReader.Read())
                {
                    T itemData = new T();
                    itemData.readFromReader(sqlReader);
                    dataTable.Add(itemData);
                }
            }
            else
            {
                Dictionary<int, IReadSql> dataTable = dataArray as Dictionary<int, IReadSql>;
                while (sqlReader.Read())
                {
                    T itemData = new T();
                    itemData.readFromReader(sqlReader);
                    // Rows with the same InfoID overwrite each other, so the last one read wins.
                    // Rows already cached stay unless a new row replaces them.
                    dataTable[itemData.InfoID] = itemData;
                }
            }
        }
        public IReadSql getTableByID(TABLE_NAME type, int id)
        {
             
            Dictionary<int, IReadSql> dataArray = null;

            // Throws KeyNotFoundException if the slot was never created. Unlike the generic
            // overload, this one never queries the database.
            dataArray = DataMaps[getStorgeEnumIndex(type)] as Dictionary<int, IReadSql>;

            
            if (dataArray != null)
            {
                if (dataArray.ContainsKey(id))
                {
                    return dataArray[id]; ;
                }
                else
                {
                    
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        
        //加载对应的id数据
        public T getTableByID<T>(TABLE_NAME type, int id) where T : WWObject, IReadSql, new()
        {
            Dictionary<int, IReadSql> dataArray=null;
            //确保有值，没有会创建一个新键值

            dataArray = confirmTableData<T>(type) as Dictionary<int, IReadSql>;
            if (dataArray != null)
            {
                if (dataArray.ContainsKey(id))
                {
                    return (T)dataArray[id]; ;
                }
                else
                {
                    // On a cache miss only the rows with this id are queried. Every row returned
                    // is cached under its own InfoID, and the result is found only if one of them
                    // has InfoID equal to id. Otherwise null is returned.
                    string sql = "select * from " + type.ToString() + " where id="+ id;
                    var sqlReader = db.ExecuteQuery(sql);
                    while (sqlReader.Read())
                    {
                        T itemData = new T();
                        itemData.readFromReader(sqlReader);
                        dataArray[itemData.InfoID] = itemData;
                    }
                    if (dataArray.ContainsKey(id))
                    {
                        return (T)dataArray[id];
                    }
                    return default(T);
                }
            }
            else
            {
                return default(T);
            }
        }

        //获取表数据
        public Dictionary<int, IReadSql> getTableAllData<T>(TABLE_NAME type) where T : WWObject, IReadSql, new()
        {
            System.Object dataArray = null;
            // Creates an empty slot if needed but loads no rows. Callers get an empty dictionary
            // unless loadTableAll or getTableByID<T> filled it first.
            dataArray = confirmTableData<T>(type);
            return dataArray as Dictionary<int, IReadSql>;
          
        }
        public Vector3 getSkillTargetScale(string name)
        {
            // Names never added return a unit scale of (1,1,1).
            if (skillTargetScale.ContainsKey(name))
            {
                return skillTargetScale[name];
            }
            return new Vector3(1, 1, 1);
        }
        public void addSkillTargetScale(string name,Vector3 vec)
        {
            if (skillTargetScale.ContainsKey(name))
            {
                skillTargetScale[name] = vec;
            }
            else
            {
                skillTargetScale.Add(name, vec);
            }
        }
       
        public Dictionary<int, IReadSql> getTableAllData(TABLE_NAME type) 
        {
            TABLE_NAME newType = getStorgeEnumIndex(type);
            // Returns null for a slot that was never created, while the generic overload creates
            // one instead.
            if (DataMaps.ContainsKey(newType))
            {
                return DataMaps[newType] as Dictionary<int, IReadSql>;
            }
            return null;

        }
        public ArrayList getsystem_open_main(system_open_mainType type)
        {
            // The table must already be cached, or the foreach throws on a null dictionary. Rows
            // keep the dictionary's enumeration order.
            Dictionary<int, IReadSql> dataArray = getTableAllData(TABLE_NAME.system_open_main);

            ArrayList arr = new ArrayList();
            
            foreach (system_open_main obj in dataArray.Values)
            {
                if (obj.Type == (int)type)
                {
                    int roleLevel = GameVariable.Roler.Data.Level;
                    // A row is added when its OpenLevel is at or below the current role level. For
                    // example, at level 10 rows with OpenLevel 10 are included and rows with 11
                    // are not.
                    if (obj.OpenLevel <= roleLevel)
                    {
                        arr.Add(obj);
                       
                    }
                }

            }
            return arr;

        }
        public info_exp getinfo_exp(exp_type type, int level)
        {
            Dictionary<int, IReadSql> dataArray = getTableAllData(TABLE_NAME.info_exp);

            // Linear scan that returns the first row matching both type and level, or null if none
            // matches.
            foreach (info_exp obj in dataArray.Values)
            {
                if (obj.Type == type && obj.Level == level)
                {
                    return obj;

                }

            }
            return null;

        }
    }
}
