/*
 * Plain holder for one mission condition: the mission id, condition id, type, value and demand.
 * Each is an int behind a get/set property with no checks, so any value is stored as given.
 */
using UnityEngine;
using LitJson;
using QUAVIRA;

public class RoleTask {
	int missionID;

	public int MissionID {
		get {
			return missionID;
		}
		set {
			missionID = value;
		}
	}

	int conditionsID;

	public int ConditionsID {
		get {
			return conditionsID;
		}
		set {
			conditionsID = value;
		}
	}

	int conditionsType;
	public int ConditionsType {
		get {
			return conditionsType;
		}
		set {
			conditionsType = value;
		}
	}

	int conditionsValue;

	public int ConditionsValue {
		get {
			return conditionsValue;
		}
		set {
			conditionsValue = value;
		}
	}

	int conditionsDemand;

	public int ConditionsDemand {
		get {
			return conditionsDemand;
		}
		set {
			conditionsDemand = value;
		}
	}
}
