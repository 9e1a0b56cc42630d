/*
 * Reads the channel number from row 1 of channel.db into RealPlatformType once, when the class is
 * first used. With no such row the value stays 0.
 */
using Mono.Data.Sqlite;
using WW;

public class GamePlatform
{
	private static int realPlatformType;

	public static string RealPlatformTypeName;

	public static int RealPlatformType
	{
		get
		{
			return GamePlatform.realPlatformType;
		}
		set
		{
			GamePlatform.realPlatformType = value;
		}
	}

	static GamePlatform()
	{
		SqliteDataReader sqliteDataReader = GameData.loadDbNew("channel.db", false).ExecuteQuery("select * from channel where id=1");
		if (sqliteDataReader.Read())
		{
			GamePlatform.RealPlatformType = sqliteDataReader.GetInt32(sqliteDataReader.GetOrdinal("channel"));
			Log.log(string.Concat("channelDB sqReader RealPlatformType ", GamePlatform.RealPlatformType));
		}
		sqliteDataReader.Close();
	}
}
