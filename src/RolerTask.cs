/*
 * Keeps the player's tasks in three dictionaries: active tasks keyed by TaskInfoId, daily tasks
 * keyed by DailyTaskInfoId, and finished ids each mapped to itself. The add methods for tasks and
 * daily tasks replace an entry with the same key instead of throwing, and the remove methods
 * ignore unknown keys.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using QUAVIRA;

public class RolerTask {
	
	private Dictionary<int,RolerTaskDailySingle> dailyLists = new Dictionary<int, RolerTaskDailySingle>();

	public Dictionary<int, RolerTaskDailySingle> DailyLists {
		get {
			return this.dailyLists;
		}
		set {
			dailyLists = value;
		}
	}

	private Dictionary<int,int> endTaskLists = new Dictionary<int, int>();

	public Dictionary<int, int> EndTaskLists {
		get {
			return this.endTaskLists;
		}
		set {
			endTaskLists = value;
		}
	}

	private Dictionary<int,RolerTaskSingle> taskLists = new Dictionary<int, RolerTaskSingle>();

	public Dictionary<int, RolerTaskSingle> TaskLists {
		get {
			return this.taskLists;
		}
		set {
			taskLists = value;
		}
	}

	public void clearTaskLists(){
		// Looping over endTaskLists while removing from taskLists works because the removals touch
		// the other dictionary. The finished ids stay recorded afterwards.
		foreach(int i in endTaskLists.Keys){
			removeTaskLists(i);
		}
	}
	public void addEndTaskLists(int id){
		// A finished id that is already present is ignored.
		if(!endTaskLists.ContainsKey(id)){
			endTaskLists.Add (id, id);
		}
	}
	public void addTaskLists(RolerTaskSingle it){
		if (!taskLists.ContainsKey (it.TaskInfoId)) {
			taskLists.Add (it.TaskInfoId, it);
		} else {
			taskLists[it.TaskInfoId]=it;
		}
	}
	public void removeTaskLists(int taskInfoId){
		if (taskLists.ContainsKey (taskInfoId)) {
			taskLists.Remove (taskInfoId);
		}
	}
	public bool checkTaskLists(int infoId){
		return taskLists.ContainsKey (infoId);
	}
	public void addDailyLists(RolerTaskDailySingle it){
		if (!dailyLists.ContainsKey (it.DailyTaskInfoId)) {
			dailyLists.Add(it.DailyTaskInfoId,it);
		}else{
			dailyLists[it.DailyTaskInfoId]=it;
		}
	}
	/// <summary>
	/// Only the entry's DailyTaskInfoId is used to match, not the entry itself.
	/// </summary>
	public void removeDailyLists(RolerTaskDailySingle it){
		if (dailyLists.ContainsKey (it.DailyTaskInfoId)) {
			dailyLists.Remove(it.DailyTaskInfoId);
		}
	}
	public bool checkDailyLists(int infoId){
		return dailyLists.ContainsKey (infoId);
	}

}
