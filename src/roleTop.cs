/*
 * Holds one ranking-list entry for a player, with profile fields, scores and positions, each
 * behind a plain get/set property. The parameterless constructor leaves every field at its
 * default, while the JsonData constructor fills all fields from keys named after them.
 */
using UnityEngine;
using LitJson;
using QUAVIRA;
// 包含用户当前值的排名信息
public class roleTop {
	int exp;

	public int Exp {
		get {
			return exp;
		}
		set {
			exp = value;
		}
	}

	int fromLocation;

	public int FromLocation {
		get {
			return fromLocation;
		}
		set {
			fromLocation = value;
		}
	}

	string guild_name;

	public string Guild_name {
		get {
			return guild_name;
		}
		set {
			guild_name = value;
		}
	}

	string head_pic;

	public string Head_pic {
		get {
			return head_pic;
		}
		set {
			head_pic = value;
		}
	}

	int lastNum;

	public int LastNum {
		get {
			return lastNum;
		}
		set {
			lastNum = value;
		}
	}

	int level;

	public int Level {
		get {
			return level;
		}
		set {
			level = value;
		}
	}

	int login_time;

	public int Login_time {
		get {
			return login_time;
		}
		set {
			login_time = value;
		}
	}

	int macthLevel;

	public int MacthLevel {
		get {
			return macthLevel;
		}
		set {
			macthLevel = value;
		}
	}

	int matchScore;

	public int MatchScore {
		get {
			return matchScore;
		}
		set {
			matchScore = value;
		}
	}

	string nickname;

	public string Nickname {
		get {
			return nickname;
		}
		set {
			nickname = value;
		}
	}

	int num;

	public int Num {
		get {
			return num;
		}
		set {
			num = value;
		}
	}

	int roleId;

	public int RoleId {
		get {
			return roleId;
		}
		set {
			roleId = value;
		}
	}

	int sex;

	public int Sex {
		get {
			return sex;
		}
		set {
			sex = value;
		}
	}

	int topLocation;

	public int TopLocation {
		get {
			return topLocation;
		}
		set {
			topLocation = value;
		}
	}

	int topType;

	public int TopType {
		get {
			return topType;
		}
		set {
			topType = value;
		}
	}

	int userId;

	public int UserId {
		get {
			return userId;
		}
		set {
			userId = value;
		}
	}

	public roleTop() {

	}

	/// <summary>
	/// Each property is read from its own key in lower camel or snake case, for example
	/// "guild_name" into Guild_name and "macthLevel" into MacthLevel. What a missing key produces
	/// comes from UtilJson, not from this constructor.
	/// </summary>
	public roleTop(JsonData data) {
		Exp = UtilJson.getInt(data, "exp");
		FromLocation = UtilJson.getInt(data, "fromLocation");
		Guild_name = UtilJson.getStr(data, "guild_name");
		Head_pic = UtilJson.getStr(data, "head_pic");
		LastNum = UtilJson.getInt(data, "lastNum");
		Level = UtilJson.getInt(data, "level");
		Login_time = UtilJson.getInt(data,"login_time");
		MacthLevel = UtilJson.getInt(data,"macthLevel");
		MatchScore = UtilJson.getInt(data,"matchScore");
		// nickname is assigned to the field directly while the others go through their setters.
		// Every setter here only stores the value, so the result is the same.
		nickname = UtilJson.getStr(data,"nickname");
		Num = UtilJson.getInt(data,"num");
		RoleId = UtilJson.getInt(data,"roleId");
		Sex = UtilJson.getInt(data,"sex");
		TopLocation = UtilJson.getInt(data,"topLocation");
		TopType = UtilJson.getInt(data,"topType");
		UserId = UtilJson.getInt(data,"userId");
	}
}
