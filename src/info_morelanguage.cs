/*
 * Holds one localized text row with Simplified Chinese, English and Traditional Chinese strings,
 * filled from a SQLite reader through IReadSql.
 */
using UnityEngine;
using System.Data;
using Mono.Data.Sqlite;
using WW ;

public class info_morelanguage : WWObject,IReadSql {
	private int id;
	private string chinese;
	private string english;
	private string chineseTraditional;

	public int Id {
		set{ id = value;}
		get{ return id;}
	}
	public string Chinese{
		set{ chinese = value;}
		get{ return chinese;}
	}
	public string English{
		set{ english = value;}
		get{ return english;}
	}
	public string ChineseTraditional{
		set{ chineseTraditional = value;}
		get{ return chineseTraditional;}
	}

	#region IReadSql implementation
	public void readFromReader(SqliteDataReader read)
	{
		id = read.GetInt32(read.GetOrdinal("id"));
		// Mirrors the row id into the inherited infoID field. Columns are looked up by name, so
		// their order in the table does not matter.
		infoID = id;
		chinese = read.GetString(read.GetOrdinal("chinese"));
		english = read.GetString(read.GetOrdinal("english"));
		chineseTraditional = read.GetString(read.GetOrdinal("chineseTraditional"));
	}
	#endregion
}
