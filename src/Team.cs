/*
 * Holds one team's settings and member list: captain, level range, apply and move types, ids, and
 * a list of Roler members. addListInfo and removeListInfo create the list on first use and match
 * members by RoleId, so adding never stores a second member with the same RoleId. Clear resets the
 * team to its defaults.
 */
using UnityEngine;
using System.Collections.Generic;
using QUAVIRA;

public class Team : WWAlive{
	int applyTypeInt;

	public int ApplyTypeInt {
		get {
			return this.applyTypeInt;
		}
		set {
			applyTypeInt = value;
		}
	}

	int applylistSize;

	public int ApplylistSize {
		get {
			return this.applylistSize;
		}
		set {
			applylistSize = value;
		}
	}

	int captain;

	public int Captain {
		get {
			return this.captain;
		}
		set {
			captain = value;
		}
	}

	int levelMax;

	public int LevelMax {
		get {
			return this.levelMax;
		}
		set {
			levelMax = value;
		}
	}

	int levelMin;

	public int LevelMin {
		get {
			return this.levelMin;
		}
		set {
			levelMin = value;
		}
	}

	List<Roler> listInfo;

	public List<Roler> ListInfo {
		get {
			return this.listInfo;
		}
		set {
			listInfo = value;
		}
	}
	/// <summary>
	/// Adds the list info.
	/// </summary>
	/// <returns><c>true</c>, if list info was added, <c>false</c> otherwise.</returns>
	/// <param name="tempRoler">Temp roler. 添加的成员</param>
	public bool addListInfo(Roler tempRoler){
		if (listInfo == null) {
			listInfo = new List<Roler> ();
		}
		// This is a linear scan by RoleId, so adding an existing member returns false and leaves
		// the list unchanged.
		foreach(Roler r in listInfo){
			if(r.Data.RoleId == tempRoler.Data.RoleId){
				return false;
			}
		}
		listInfo.Add (tempRoler);
		return true;
	}
	/// <summary>
	/// 删除队员的信息 
	/// </summary>
	/// <returns><c>true</c>, if list info was removed, <c>false</c> otherwise.</returns>
	/// <param name="UserID">User I.</param>
	public bool removeListInfo(int UserID){
		if (listInfo == null) {
			listInfo = new List<Roler> ();
		}
		foreach(Roler r in listInfo){
			if(r.Data.RoleId == UserID){
				// Returning right after Remove ends the foreach before the changed list is
				// enumerated again, which would otherwise throw.
				listInfo.Remove (r);
				return true;
			}
		}
		return false;
	}
	int moveTypeInt;

	public int MoveTypeInt {
		get {
			return this.moveTypeInt;
		}
		set {
			moveTypeInt = value;
		}
	}

	int teamId;

	public int TeamId {
		get {
			return this.teamId;
		}
		set {
			teamId = value;
		}
	}

	int typeId;

	public int TypeId {
		get {
			return this.typeId;
		}
		set {
			typeId = value;
		}
	}
	/// <summary>
	/// The level range resets to 1..100 rather than to zero. The member list is emptied in place,
	/// so callers holding ListInfo see it empty; a null list stays null.
	/// </summary>
	public void Clear(){
		applyTypeInt = 0;
		applylistSize = 0;
		captain = 0;
		levelMax = 100;
		levelMin = 1;
		if (listInfo != null) {
			listInfo.Clear ();
		}
		moveTypeInt = 0;
		teamId = 0;
		typeId = 0;
	}
}
