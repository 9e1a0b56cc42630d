/*
 * Plain holder for one daily task: its daily id, which RolerTask uses as the key, a task info id,
 * and two counters, num and taskNum.
 */
using UnityEngine;
using LitJson;
using QUAVIRA;

public class RolerTaskDailySingle {
	int dailyTaskInfoId;
	int num;
	int taskNum;
	int taskInfoId;
	public RolerTaskDailySingle(){

	}
	public int DailyTaskInfoId {
		get {
			return dailyTaskInfoId;
		}
		set {
			dailyTaskInfoId = value;
		}
	}

	public int Num {
		get {
			return num;
		}
		set {
			num = value;
		}
	}

	public int TaskNum {
		get {
			return taskNum;
		}
		set {
			taskNum = value;
		}
	}

	public int TaskInfoId {
		get {
			return taskInfoId;
		}
		set {
			taskInfoId = value;
		}
	}
}
