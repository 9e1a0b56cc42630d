/*
 * Holds one scene-object row of an event. readFromReader fills id, scene id and the raw object-id
 * string. ObjectId splits that string on '|' on every read.
 */
using Mono.Data.Sqlite;
using System;

using WW;
using UnityEngine;
public class info_event_object : WWObject, IReadSql
{
    private int id;				

    public int Id
	{
		get{ return id;}
		set{ id = value;}
	}

    private int sceneId;					
	public int SceneId
	{

		get{ return sceneId;}
		set{ sceneId = value;}
	}

    private int storyId;
	public int StoryId
	{
		get{ return storyId;}
		set{ storyId = value;}
	}

    private string objectId;					//根据|分割

	public string[] ObjectId
	{
		// Returns a new array each time and writes its length to the error log. For example,
		// "7|9|12" gives three entries.
		get{ 
            string[] objectIds;
            objectIds = objectId.Split('|');
            Log.error(objectIds.Length);
            return objectIds;
		}
	}

    private TypeValueFloat objectPosition;

    public void readFromReader(SqliteDataReader read)
	{

		id = read.GetInt32(read.GetOrdinal("id"));
		InfoID = id;
		sceneId = read.GetInt32(read.GetOrdinal("sceneId"));
        objectId = read.GetString(read.GetOrdinal("objectId"));
	}
}
