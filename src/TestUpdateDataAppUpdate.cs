/*
 * Test settings for an app update: all three path getters return Unity's persistentDataPath, only
 * the program version is set, and the source version is empty.
 */
using UnityEngine;

internal class TestUpdateDataAppUpdate
{
	public string GetUpdateTempPath()
	{
		return Application.persistentDataPath;
	}

	public string GetUpdateSourceSavePath()
	{
		return Application.persistentDataPath;
	}

	public string GetUpdateApolloPath()
	{
		return Application.persistentDataPath;
	}

	public string GetUserDateString()
	{
		return "DolphinDemo_ApkUpdate";
	}

	public string GetCurrentSourceVersion()
	{
		return "";
	}

	public string GetCurrentProgramVersion()
	{
		return "0.0.0.1";
	}
}
