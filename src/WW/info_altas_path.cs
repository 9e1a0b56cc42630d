/*
 * Row model that maps an atlas name to its path. readFromReader fills both fields from one SQLite
 * row and puts the row id only into the inherited infoID, since this class keeps no id field of
 * its own.
 */
using UnityEngine;
using Mono.Data.Sqlite;

namespace WW
{
/// <summary>
/// 公用图片集信息
/// </summary>
public class info_altas_path : WWObject, IReadSql
{
    /// <summary>
    /// 图集名称
    /// </summary>
    private string altas_name;
    public string Altas_name
    {
        get { return altas_name; }
        set { altas_name = value; }
    }
    /// <summary>
    /// 路径
    /// </summary>
    private string altas_path;
    public string Altas_path
    {
        get { return altas_path; }
        set { altas_path = value; }
    }


    #region IReadSql 成员

    public void readFromReader(SqliteDataReader read)
    {
        this.infoID = read.GetInt32(read.GetOrdinal("id"));
        altas_name = read.GetString(read.GetOrdinal("altas_name"));
        altas_path = read.GetString(read.GetOrdinal("altas_path"));
    }
    #endregion
}
}
