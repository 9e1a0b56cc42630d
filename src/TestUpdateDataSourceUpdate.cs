/*
 * Test settings for a source update: all three path getters return Unity's persistentDataPath,
 * only the source version is set, and the program version is empty.
 */
using UnityEngine;

internal class TestUpdateDataSourceUpdate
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
		return "DolphinDemo_SourceUpdate";
	}

	public string GetCurrentSourceVersion()
	{
		return "2.0.0.1";
	}

	public string GetCurrentProgramVersion()
	{
		return "";
	}
}
