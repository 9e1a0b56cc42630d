/*
 * Turns battle-settlement JSON into two plain data holders: fightHurtList keeps one card's info
 * id, skill, use count and normal and skill damage, and endList keeps one side's rewards, score,
 * names, flags and a list of fightHurtList entries. Each JsonData constructor reads named keys
 * through UtilJson and assigns them via the public setters, while the parameterless constructors
 * leave every field at its default. The endList JSON constructor never touches the result list, so
 * callers must fill ResultList themselves after construction.
 */
using UnityEngine;
using WW;
using System.Collections.Generic;
using LitJson;

public class fightHurtList {

    int card_info_id;

    int card_skill;

    int card_use;

    int hurt_normal;

    int hurt_skill;

    /// <summary>
    /// Leaves all five counters at zero, for callers that fill the properties one by one.
    /// </summary>
    public fightHurtList() {

    }

    /// <summary>
    /// Reads the five snake_case keys named after the fields, and every value is taken as an int.
    /// </summary>
    public fightHurtList(JsonData data) {

        Card_info_id = UtilJson.getInt(data, "card_info_id");
        Card_skill = UtilJson.getInt(data, "card_skill");
        Card_use = UtilJson.getInt(data, "card_use");
        Hurt_normal = UtilJson.getInt(data, "hurt_normal");
        Hurt_skill = UtilJson.getInt(data, "hurt_skill");

    }

    public int Card_info_id
    {
        get
        {
            return card_info_id;
        }

        set
        {
            card_info_id = value;
        }
    }

    public int Card_skill
    {
        get
        {
            return card_skill;
        }

        set
        {
            card_skill = value;
        }
    }

    public int Card_use
    {
        get
        {
            return card_use;
        }

        set
        {
            card_use = value;
        }
    }

    public int Hurt_normal
    {
        get
        {
            return hurt_normal;
        }

        set
        {
            hurt_normal = value;
        }
    }

    public int Hurt_skill
    {
        get
        {
            return hurt_skill;
        }

        set
        {
            hurt_skill = value;
        }
    }
}
public class endList {
    /// <summary>
    /// Starts as an empty list rather than null, so ResultList can be appended to right after
    /// either constructor.
    /// </summary>
    List<fightHurtList> resultList = new List<fightHurtList>();
    int addGold;

    int addScore;

    int addWin;

    int boxInfoId;

    string guildName;

    /// <summary>
    /// Kept as an int read from JSON, not a bool, so callers compare its numeric value.
    /// </summary>
    int isPerfect;

    string nameStr;

    string own;

    int roleId;

    int score;

    int warFlag;

    public endList() {

    }
    /// <summary>
    /// Reads camelCase keys, except that the display name comes from the key name and lands in
    /// NameStr; guildName, name and own are read as strings.
    /// </summary>
    public endList(JsonData  data) {

        AddGold = UtilJson.getInt(data, "addGold");
        AddScore = UtilJson.getInt(data, "addScore");
        AddWin = UtilJson.getInt(data, "addWin");
        BoxInfoId = UtilJson.getInt(data, "boxInfoId");
        GuildName = UtilJson.getStr(data, "guildName");
        IsPerfect = UtilJson.getInt(data, "isPerfect");
        NameStr = UtilJson.getStr(data, "name");
        Own = UtilJson.getStr(data, "own");
        RoleId = UtilJson.getInt(data, "roleId");
        Score = UtilJson.getInt(data, "score");
        WarFlag = UtilJson.getInt(data, "warFlag");

    }

    public int AddGold
    {
        get
        {
            return addGold;
        }

        set
        {
            addGold = value;
        }
    }

    public int AddScore
    {
        get
        {
            return addScore;
        }

        set
        {
            addScore = value;
        }
    }

    public int AddWin
    {
        get
        {
            return addWin;
        }

        set
        {
            addWin = value;
        }
    }

    public int BoxInfoId
    {
        get
        {
            return boxInfoId;
        }

        set
        {
            boxInfoId = value;
        }
    }

    public string GuildName
    {
        get
        {
            return guildName;
        }

        set
        {
            guildName = value;
        }
    }

    public int IsPerfect
    {
        get
        {
            return isPerfect;
        }

        set
        {
            isPerfect = value;
        }
    }

    public string NameStr
    {
        get
        {
            return nameStr;
        }

        set
        {
            nameStr = value;
        }
    }

    public string Own
    {
        get
        {
            return own;
        }

        set
        {
            own = value;
        }
    }

    public int RoleId
    {
        get
        {
            return roleId;
        }

        set
        {
            roleId = value;
        }
    }

    public int Score
    {
        get
        {
            return score;
        }

        set
        {
            score = value;
        }
    }

    public int WarFlag
    {
        get
        {
            return warFlag;
        }

        set
        {
            warFlag = value;
        }
    }

    public List<fightHurtList> ResultList
    {
        get
        {
            return resultList;
        }

        // Replaces the whole list, so a reference taken earlier from the getter no longer reflects
        // the stored entries.
        set
        {
            resultList = value;
        }
    }
}
