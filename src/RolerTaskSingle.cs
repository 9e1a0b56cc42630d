/*
 * Holds a task id, which RolerTask uses as the key, and a Complete list that stays null until set.
 * isComplete always returns false.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using QUAVIRA;

public class RolerTaskSingle {


	int taskInfoId;

	public int TaskInfoId {
		get {
			return this.taskInfoId;
		}
		set {
			taskInfoId = value;
		}
	}

	List<TypeValue> complete;

	public List<TypeValue> Complete {
		get {
			return this.complete;
		}
		set {
			complete = value;
		}
	}
	public bool isComplete(){
		return false;
	}
}
