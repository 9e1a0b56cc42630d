using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MovementEffects;
using LitJson;
using System.IO;
using WW;


public class DataManager : Singleton<DataManager>
{
    #region 查 数
    /// <summary>
    /// 创建数据表
    /// </summary>
    public void CreatTable()
    {
        // Every method here opens and closes its own connection, because DataSqlite holds one
        // static connection and command.
        DataSqlite.OpenConnectSqlite("DataScore");
        // A plain Create Table fails if PlayScore already exists, and the exception is not caught
        // here.
        DataSqlite.CreateTable("PlayScore", new string[] { "Name", "Score" },
             new string[] { "text", "float" });
        DataSqlite.CloseConnectSqlite();
    }

    /// <summary>
    /// 新增数据
    /// </summary>
    /// <param name="name"></param>
    /// <param name="score"></param>
    public void AddData(string name, int score)
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        // Values go in column order, Name then Score. The float column's REAL affinity stores "85"
        // as 85.0.
        DataSqlite.InsertIntoSqlite("PlayScore", new string[] { name, score.ToString() });
        DataSqlite.CloseConnectSqlite();
    }

    /// <summary>
    /// 修改数据
    /// </summary>
    /// <param name="name"></param>
    /// <param name="newScore"></param>
    public void UpdateData(string name, int newScore)
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        // Updates every row whose Name matches.
        DataSqlite.UpdateSqlite("PlayScore", "Score", newScore.ToString(), "Name", name);
        DataSqlite.CloseConnectSqlite();
    }

    /// <summary>
    /// 查数据
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public int SelectData(string name)
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        List<ArrayList> list = new List<ArrayList>();
        list = DataSqlite.SelectSingleWhere("PlayScore", "Name", name);
        int result = 0;
        for (int i = 0; i < list.Count; i++)
        {
            // If several rows match, the last one read wins, and no match gives 0. The REAL value
            // is truncated, so 7.9 gives 7.
            result = (int)Convert.ToSingle(list[i][1]);
        }
        DataSqlite.CloseConnectSqlite();
        return result;
    }

    /// <summary>
    /// 查询所有数据
    /// </summary>
    /// <returns></returns>
    public List<ArrayList> SelectAll()
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        List<ArrayList> list = new List<ArrayList>();
        list = DataSqlite.Select("PlayScore", new string[] { "Name", "Score" });
        DataSqlite.CloseConnectSqlite();
        return list;
    }


    /// <summary>
    /// 升序，从小到大
    /// </summary>
    /// <returns></returns>
    public List<ArrayList> ASC()
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        List<ArrayList> list = new List<ArrayList>();
        list = DataSqlite.Asc("PlayScore", "Score");
        DataSqlite.CloseConnectSqlite();
        return list;
    }
    /// <summary>
    /// 降序，从大到小
    /// </summary>
    /// <returns></returns>
    public List<ArrayList> DESC()
    {
        DataSqlite.OpenConnectSqlite("DataScore");
        List<ArrayList> list = new List<ArrayList>();
        list = DataSqlite.Desc("PlayScore", "Score");
        DataSqlite.CloseConnectSqlite();
        return list;
    }

    /// <summary>
    /// 获取分数最高值
    /// </summary>
    /// <returns></returns>
    public float GETMAX()
    {
        List<ArrayList> list = new List<ArrayList>();
        // DESC opens and closes its own connection. An empty table yields an empty list, which
        // gives 0, as SelectData does for no match.
        list = DESC();
        if (list.Count == 0)
        {
            return 0;
        }
        return Convert.ToSingle(list[0][1]);
    }

    #endregion
}


public class DataSqlite
{
    #region 私有变量
    static string mFolderName;//文件夹名
    static string mFileName;//文件名

    #endregion
    #region 获取文件信息
    /// <summary>
    /// 获取文件名
    /// </summary>
    private static string FileName
    {
        // Depends on mFileName, which CreatFile sets. The result is
        // persistentDataPath/Data/fileName, because FolderName resets the folder to "Data" on
        // every read. OpenConnectSqlite uses persistentDataPath directly instead.
        get { return Path.Combine(FolderName, mFileName); }
    }

    /// <summary>
    /// 获取文件存储路径
    /// </summary>
    private static string FolderName
    {
        get
        {
            Init("Data");
            return Path.Combine(Application.persistentDataPath, mFolderName); ;
        }
    }

    /// <summary>
    /// 初始化路径
    /// </summary>
    /// <param name="pFolderName"></param>
    public static void Init(string pFolderName)
    {
        mFolderName = pFolderName;
    }
    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="fileName"></param>
    public static void CreatFile(string fileName)
    {
        mFileName = fileName;
        if (!Directory.Exists(FolderName))
        {
            Directory.CreateDirectory(FolderName);
        }
        if (!File.Exists(FileName))
        {
            File.Create(FileName).Close();
        }
    }

    #endregion
    #region 对SQLite数据库的操作
    private static Mono.Data.Sqlite.SqliteConnection mCon;
    private static Mono.Data.Sqlite.SqliteCommand mCommand;
    private static Mono.Data.Sqlite.SqliteDataReader mReader;

    private static string dataPath;

    /// <summary>
    /// 打开数据库连接
    /// </summary>
    /// <param name="dataBaseName"></param>
    public static void OpenConnectSqlite(string dataBaseName)
    {
        string dbName = dataBaseName;
        // Uses Contains rather than EndsWith. "DataScore" becomes "DataScore.sqlite".
        if (!dbName.Contains(".sqlite"))
        {
            dbName = dbName + ".sqlite";
        }

        string conStr = "URI = file:" + Application.persistentDataPath + "/" + dbName;
        // On Android this URL points into the APK's assets. The bundled database is copied out
        // only when no local file exists, so a changed bundled file never replaces an existing
        // copy.
        string target = "jar:file://" + Application.dataPath + "!/assets/" + dbName;

        string filepath = Application.persistentDataPath + "/" + dbName;

        if (!File.Exists(filepath))
        {
            WWW www = new WWW(target);
            // Spins on the calling thread until the read completes.
            do
            {
            } while (!www.isDone);

            File.WriteAllBytes(filepath, www.bytes);
        }


        // Each open replaces the static connection and command, and CloseConnectSqlite closes only
        // the current one. Calls must therefore not overlap.
        mCon = new Mono.Data.Sqlite.SqliteConnection(conStr);
        mCommand = mCon.CreateCommand();
        try
        {
            // Open failures are only logged, so later commands run on an unopened connection.
            mCon.Open(); //Open connection to the database.
        }
        catch (Mono.Data.Sqlite.SqliteException ex)
        {
            Debug.Log(ex);
        }
    }
    /// <summary>
    /// 关闭数据库连接
    /// </summary>
    public static void CloseConnectSqlite()
    {
        try
        {
            if (mCon != null)
            {
                mCon.Close();
            }
        }
        catch (Mono.Data.Sqlite.SqliteException ex)
        {
            Debug.Log(ex);
        }
    }
    /// <summary>
    /// 增删改数据库
    /// </summary>
    /// <param name="query"></param>
    private static void Execute(string query)
    {
        Execute(query, new string[0]);
    }

    /// <summary>
    /// 增删改数据库（参数化）
    /// </summary>
    /// <param name="query"></param>
    /// <param name="values"></param>
    private static void Execute(string query, string[] values)
    {
        mCommand.CommandText = query;
        SetParameters(values);
        mCommand.ExecuteNonQuery();
    }

    /// <summary>
    /// 绑定参数 @p0, @p1 ...
    /// </summary>
    /// <param name="values"></param>
    private static void SetParameters(string[] values)
    {
        // The command object is shared, so parameters left from the previous statement must be
        // cleared. A null value is bound as an empty string, so these helpers never store SQL
        // NULL.
        mCommand.Parameters.Clear();
        for (int i = 0; i < values.Length; i++)
        {
            // The names @p0, @p1 and so on match the placeholders the builders emit, and value
            // order is placeholder order.
            mCommand.Parameters.AddWithValue("@p" + i, values[i] ?? "");
        }
    }
    /// <summary>
    /// 统计某个表的行数
    /// </summary>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public static int CountNum(string tableName)
    {
        // Table and column names are concatenated into the SQL text because they cannot be
        // parameters. Pass only names that come from code.
        string str = "select count(*) from " + tableName;
        mCommand.CommandText = str;
        mCommand.Parameters.Clear();
        object count = mCommand.ExecuteScalar();
        Debug.Log(count);
        return int.Parse(count.ToString());

    }
    /// <summary>
    /// 创建数据表
    /// </summary>
    /// <param name="cols"></param>
    /// <param name="colType"></param>
    public static void CreateTable(string tableName, string[] cols, string[] colType)
    {
        if (cols.Length != colType.Length)
        {
            throw new Exception("cols.Length != colType.Length");
        }
        // Needs at least one column. Name/Score with text/float gives "Create Table PlayScore
        // (Name text, Score float)".
        string query = "Create Table " + tableName + " (" + cols[0] + " " + colType[0];
        for (int i = 1; i < cols.Length; i++)
        {
            query += ", " + cols[i] + " " + colType[i];
        }
        query += ")";
        Execute(query);
    }

    /// <summary>
    /// 插入数据
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="values"></param>
    public static void InsertIntoSqlite(string tableName, string[] values)
    {
        //INSERT INTO table VALUES (value1, value2, value3,…);
        string query = "Insert Into " + tableName + " Values (@p0";

        // Emits one placeholder per value, so values must match the table's column count and
        // order.
        for (int i = 1; i < values.Length; i++)
        {
            query += ",@p" + i;
        }
        query += ")";
        Execute(query, values);
    }

    /// <summary>
    /// 插入某些列数据
    /// </summary>
    /// <param name="tableName">Table name.</param>
    /// <param name="cols">Cols.</param>
    /// <param name="colsValues">Cols values.</param>
    public static void InsertIntoSqliteSpecific(string tableName, string[] cols, string[] colsValues)
    {
        //INSERT INTO table1 ( _id, uid, content ) VALUES ( NULL, '3', 'content' );
        if (cols.Length != colsValues.Length)
        {
            throw new Exception("cols.Length != colsValues.Length");
        }
        string query = "Insert Into " + tableName + " ( " + cols[0];
        for (int i = 1; i < cols.Length; i++)
        {
            query += "," + cols[i];
        }
        query += ") Values(";
        query += "@p0";
        for (int i = 1; i < colsValues.Length; i++)
        {
            query += ",@p" + i;
        }
        query += ")";
        Execute(query, colsValues);
    }

    /// <summary>
    /// 更改数据
    /// </summary>
    /// <param name="tableName">Table name.</param>
    /// <param name="cols">Cols.</param>
    /// <param name="colsValues">Cols values.</param>
    /// <param name="selectKey">Select key.</param>
    /// <param name="selectValues">Select value.</param>
    public static void UpdateSqlite(string tableName, string cols, string colsValues, string selectKey, string selectValues)
    {
        //UPDATE table SET vid = 12 WHERE uid = 1
        string query ="";
        query = " Update " + tableName +
                        " set " + cols + " = @p0  ";
        query += " where  " + selectKey + " = @p1 ";
        Execute(query, new string[] { colsValues, selectValues });
    }
    ///更新多个
    public static void UpdateSqlite(string tableName, string[] cols, string[] colsValues,
        string selectKey, string selectValues)
    {
        //UPDATE table SET vid = 12 WHERE uid = 1
        string query = " Update " + tableName +
                        " set " + cols[0] + " = @p0  ";
        // The loop length follows colsValues, so cols needs at least as many entries. Columns a
        // and b with key k give "set a = @p0 ,b=@p1 where k = @p2", bound to [v0, v1, key].
        for (int i = 1; i < colsValues.Length; i++)
        {
            query = query + ",";
            query = query + cols[i];
            query = query + "=@p" + i;
        }
        query += " where  " + selectKey + " = @p" + colsValues.Length + " ";
        string[] values = new string[colsValues.Length + 1];
        colsValues.CopyTo(values, 0);
        values[colsValues.Length] = selectValues;
        Execute(query, values);
    }

    /// <summary>
    /// 删除数据
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="cols"></param>
    /// <param name="colsValues"></param>
    public static void Delete(string tableName, string cols, string colsValues)
    {
        //DELETE FROM table WHERE _id = 0 or  _id > 0 等
        Execute("Delete from " + tableName + " where " + cols + " = @p0", new string[] { colsValues });
    }

    public static void Delete(string tableName, string[] cols, string[] colsValues)
    {
        string query = "Delete from " + tableName + " where " + cols[0] + " = @p0";
        // Conditions are joined with OR, so a row matching any one pair is deleted.
        for (int i = 1; i < colsValues.Length; i++)
        {
            query += " or ";
            query += cols[i];
            query += "=@p" + i;
        }
        Execute(query, colsValues);
    }


    /// <summary>
    ///清空数据 
    /// </summary>
    /// <param name="tableName"></param>
    public static void DeleteAll(string tableName)
    {
        // Removes every row, and the table itself remains.
        Execute("Delete From " + tableName);
    }

    /// <summary>
    /// 某一列
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="cols"></param>
    public static List<ArrayList> Select(string tableName, string[] cols)
    {
        string query = "Select " + cols[0];
        //SELECT first_name, last_name FROM my_contacts;

        for (int i = 1; i < cols.Length; i++)
        {
            query += "," + cols[i];
        }
        query += " From " + tableName;

        return ReaderExecute(query);
    }
    /// <summary>
    ///查询全部
    /// </summary>
    /// <param name="tableName"></param>
    public static List<ArrayList> Select(string tableName)
    {
        return ReaderExecute("Select*From " + tableName);

    }

    /// <summary>
    /// 单条件查询
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="keyCols"></param>
    /// <param name="keyValues"></param>
    /// <returns></returns>
    public static List<ArrayList> SelectSingleWhere(string tableName, string keyCols, string keyValues)
    {
        return ReaderExecute("Select*From " + tableName + " where " + keyCols + " = @p0", new string[] { keyValues });
    }


    /// <summary>
    /// 多条件查询
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="cols"></param>
    /// <param name="keyCols"></param>
    /// <param name="keyValues"></param>
    /// <returns></returns>
    public static List<ArrayList> SelectWhere(string tableName, string[] cols, string keyCols, string keyValues)
    {
        //SELECT first_name, last_name FROM my_contacts WHERE ( last_name = 'THETHU' AND phone = '555‐5553' );

        string query = "Select  " + cols[0];
        for (int i = 1; i < cols.Length; i++)
        {
            query += ",";
            query += cols[i];
        }
        // Exactly one equality condition, bound as @p0.
        query += " From " + tableName + " where ";
        query += keyCols + "=";
        query += "@p0";
        return ReaderExecute(query, new string[] { keyValues });

    }

    /// <summary>
    /// 读取执行的语句
    /// </summary>
    /// <param name="query"></param>
    /// <returns></returns>
    public static List<ArrayList> ReaderExecute(string query)
    {
        return ReaderExecute(query, new string[0]);
    }

    /// <summary>
    /// 读取执行的语句（参数化）
    /// </summary>
    /// <param name="query"></param>
    /// <param name="values"></param>
    /// <returns></returns>
    private static List<ArrayList> ReaderExecute(string query, string[] values)
    {
        mCommand.CommandText = query;
        SetParameters(values);
        Mono.Data.Sqlite.SqliteDataReader reader = mCommand.ExecuteReader();
        List<ArrayList> list = new List<ArrayList>();
        while (reader.Read())
        {
            int num = reader.FieldCount;
            ArrayList array = new ArrayList();
            for (int i = 0; i < num; i++)
            {
                // Each row is an ArrayList of boxed values in column order. For PlayScore, index 0
                // is Name and index 1 is Score.
                array.Add(reader.GetValue(i));
            }
            list.Add(array);
        }
        // Closed before returning because the shared connection runs the next command.
        reader.Close();
        return list;
    }
    /// <summary>
    /// 降序，从大到小
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="keyCols"></param>
    /// <returns></returns>
    public static List<ArrayList> Desc(string tableName, string keyCols)
    {
        // Rows with equal keys come back in no guaranteed order.
        return ReaderExecute("Select*From " + tableName + " ORDER BY " + keyCols + " DESC");
    }
    /// <summary>
    /// 升序，从小到大
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="keyCols"></param>
    /// <returns></returns>
    public static List<ArrayList> Asc(string tableName, string keyCols)
    {
        return ReaderExecute("Select*From " + tableName + " ORDER BY " + keyCols + " ASC");
    }
    #endregion
}
