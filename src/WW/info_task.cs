/*
 * Loads task definitions from SQLite rows: plain tasks, daily tasks, gather tasks and question
 * tasks. Each class copies one row into private fields in readFromReader, exposes them through
 * get/set properties, and sets the inherited infoID from the id column. Most list, time and reward
 * columns are kept as raw strings, and no parsing is done here. readFromReader must run before the
 * properties hold table values; until then they keep default values.
 */
using LitJson;
using UnityEngine;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using System.Data.Common;
using ICSharpCode.SharpZipLib.Zip;

namespace WW
{
	/// <summary>
	/// One task row: name, picture, condition, reward and open text, all strings apart from the id.
	/// </summary>
	public class info_task : WWObject, IReadSql
	{
		int id;
		string taskName;
		string rewardConditionText;
		string taskPic;
		string condition;
		string reward;
		string taskOpen;

		public int Id { set{ this.id = value; } get{ return this.id; } }
		public string TaskName { set{ this.taskName = value; } get{ return this.taskName; } }
		public string TaskPic { set{ this.taskPic = value; } get{ return this.taskPic; } }
		public string RewardConditionText { set{ this.rewardConditionText = value; } get{ return this.rewardConditionText; } }
		public string Condition { set{ this.condition = value; } get{ return this.condition; } }
		public string Reward { set{ this.reward = value; } get{ return this.reward; } }
		public string TaskOpen { set{ this.taskOpen = value; } get{ return this.taskOpen; } }

		public void readFromReader(SqliteDataReader read)
		{
			// GetOrdinal finds each column by name, so column order in the table does not matter,
			// but each named column must exist or the lookup throws.
			this.id = read.GetInt32(read.GetOrdinal("id"));
			this.infoID = this.id;
			// No IsDBNull check is made before GetString, so each string column must hold a value
			// for the row to load.
			this.taskName = read.GetString(read.GetOrdinal("taskName"));
			this.rewardConditionText = read.GetString(read.GetOrdinal("rewardConditionText"));
			this.taskPic = read.GetString(read.GetOrdinal("taskPic"));
			this.condition = read.GetString(read.GetOrdinal("condition"));
			this.reward = read.GetString(read.GetOrdinal("reward"));
			this.taskOpen = read.GetString(read.GetOrdinal("taskOpen"));
		}
	}

	/// <summary>
	/// One daily task row; openLevel, taskNum, activePoint and activePointTotal are ints, and the
	/// rest apart from id are strings.
	/// </summary>
	public class info_task_daily : WWObject, IReadSql
	{

		int id;
		string name;
		int openLevel;
		string openTime;
		string openWeek;
		string numLimit;
		string teamLimit;
		string acceptCost;
		string acceptType;
		string transferMap;
		string desc;
		int taskNum;
		string taskList;
		string rewardsView;
		int activePoint;
		int activePointTotal;

		public int Id { set{ this.id = value; } get{ return this.id; } }
		public string Name { set{ this.name = value; } get{ return this.name; } }
		public int OpenLevel { set{ this.openLevel = value; } get{ return this.openLevel; } }
		public string OpenTime { set{ this.openTime = value; } get{ return this.openTime; } }
		public string OpenWeek { set{ this.openWeek = value; } get{ return this.openWeek; } }
		public string NumLimit { set{ this.numLimit = value; } get{ return this.numLimit; } }
		public string TeamLimit { set{ this.teamLimit = value; } get{ return this.teamLimit; } }
		public string AcceptCost { set{ this.acceptCost = value; } get{ return this.acceptCost; } }
		public string AcceptType { set{ this.acceptType = value; } get{ return this.acceptType; } }
		public string TransferMap { set{ this.transferMap = value; } get{ return this.transferMap; } }
		public string Desc { set{ this.desc = value; } get{ return this.desc; } }
		public int TaskNum { set{ this.taskNum = value; } get{ return this.taskNum; } }
		public string TaskList { set{ this.taskList = value; } get{ return this.taskList; } }
		public string RewardsView { set{ this.rewardsView = value; } get{ return this.rewardsView; } }
		public int ActivePoint { set{ this.activePoint = value; } get{ return this.activePoint; } }
		public int ActivePointTotal { set{ this.activePointTotal = value; } get{ return this.activePointTotal; } }


		public void readFromReader(SqliteDataReader read)
		{
			this.id = read.GetInt32(read.GetOrdinal("id"));
			// infoID gets the same value as id; setting Id later changes only id and leaves infoID
			// at the loaded value.
			this.infoID = this.id;
			this.name = read.GetString(read.GetOrdinal("name"));
			this.openLevel = read.GetInt32(read.GetOrdinal("openLevel"));
			// openTime, openWeek, numLimit and teamLimit stay as stored text and are not split or
			// checked here.
			this.openTime = read.GetString(read.GetOrdinal("openTime"));
			this.openWeek = read.GetString(read.GetOrdinal("openWeek"));
			this.numLimit = read.GetString(read.GetOrdinal("numLimit"));
			this.teamLimit = read.GetString(read.GetOrdinal("teamLimit"));
			this.acceptCost = read.GetString(read.GetOrdinal("acceptCost"));
			this.acceptType = read.GetString(read.GetOrdinal("acceptType"));
			this.transferMap = read.GetString(read.GetOrdinal("transferMap"));
			this.desc = read.GetString(read.GetOrdinal("desc"));
			this.taskNum = read.GetInt32(read.GetOrdinal("taskNum"));
			// taskList is kept as one string, separate from taskNum; nothing here checks that the
			// two agree.
			this.taskList = read.GetString(read.GetOrdinal("taskList"));
			this.rewardsView = read.GetString(read.GetOrdinal("rewardsView"));
			this.activePoint = read.GetInt32(read.GetOrdinal("activePoint"));
			this.activePointTotal = read.GetInt32(read.GetOrdinal("activePointTotal"));
		}
	}

	/// <summary>
	/// One gather row: map id, position text, a double time, picture and getGoodsID.
	/// </summary>
	public class info_task_gather : WWObject, IReadSql 
	{
		int id;
		string name;
		int mapID;
		string position;
		double time;
		string pic;
		int getGoodsID;

		public int Id { set{ this.id = value; } get{ return this.id; } }
		public string Name { set{ this.name = value; } get{ return this.name; } }
		public int MapID { set{ this.mapID = value; } get{ return this.mapID; } }
		public string Position { set{ this.position = value; } get{ return this.position; } }
		public double Time { set{ this.time = value; } get{ return this.time; } }
		public string Pic { set{ this.pic = value; } get{ return this.pic; } }
		public int GetGoodsID { set{ this.getGoodsID = value; } get{ return this.getGoodsID; } }

		public void readFromReader(SqliteDataReader read)
		{
			this.id = read.GetInt32(read.GetOrdinal("id"));
			this.infoID = this.id;
			this.name = read.GetString(read.GetOrdinal("name"));
			this.mapID = read.GetInt32(read.GetOrdinal("mapID"));
			// Unlike the skill classes, position here is the column's raw text, not a parsed
			// Vector3.
			this.position = read.GetString(read.GetOrdinal("position"));
			// time is read with GetDouble, so the column must hold a number a double can carry;
			// the Time property returns it unrounded.
			this.time = read.GetDouble(read.GetOrdinal("time"));
			this.pic = read.GetString(read.GetOrdinal("pic"));
			this.getGoodsID = read.GetInt32(read.GetOrdinal("getGoodsID"));
		}
	}

	/// <summary>
	/// One question row: content text, a question list string, the realQuestion int and the
	/// isErrorAnswerAgain flag.
	/// </summary>
	public class info_task_question : WWObject, IReadSql 
	{
		int id;
		string content;
		string questionList;
		int realQuestion;
		bool isErrorAnswerAgain;

		public int Id { set{ this.id = value; } get{ return this.id; } }
		public string Content { set{ this.content = value; } get{ return this.content; } }
		public string QuestionList { set{ this.questionList = value; } get{ return this.questionList; } }
		public int RealQuestion { set{ this.realQuestion = value; } get{ return this.realQuestion; } }
		public bool IsErrorAnswerAgain { set{ this.isErrorAnswerAgain = value; } get{ return this.isErrorAnswerAgain; } }

		public void readFromReader(SqliteDataReader read)
		{
			this.id = read.GetInt32(read.GetOrdinal("id"));
			this.infoID = this.id;
			this.content = read.GetString(read.GetOrdinal("content"));
			this.questionList = read.GetString(read.GetOrdinal("questionList"));
			this.realQuestion = read.GetInt32(read.GetOrdinal("realQuestion"));
			// GetBoolean reads the isErrorAnswerAgain column into a bool, so the column must hold
			// a value the reader can convert.
			this.isErrorAnswerAgain = read.GetBoolean(read.GetOrdinal("isErrorAnswerAgain"));
		}
	}


}
