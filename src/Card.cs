/*
 * Holds one hero card's state around an info_card built from its info id: star level, experience,
 * level, count and a local attribute table. The constructor sets defaults and a derived negative
 * container id, and the properties are plain getters and setters with no checks. Attribute reads
 * fall back to a random value for a type with no stored entry, and both upgrade checks return
 * constants.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WW;
/// <summary>
/// 英雄数据类
///卡牌信息,是一张信息卡的集合,是服务器上的一个对象
/// </summary>

public class Card : DataContain<info_card>
{
    private int starLv;
    private int exp;
    private int infoId;
    private int conID;
    private int number;
    private int level;
    private Dictionary<int, float> attribute = new Dictionary<int, float>();

    public Card(int infoId, int num)
	{
	
		Data = new info_card(infoId);
		
		// For infoId 5 this gives -10005, so any non-negative info id yields a value at or below
		// -10000.
		ConID = -10000 - infoId;
		Level = 1;
		StarLv = 1;
        Number = num;
        this.infoId = infoId;
	}

	public int InfoId {
		get{ 
			return infoId;

		}
		set{ 
			infoId = value;
		}
	}


    public int ConID
    {
        get
        {
            return conID;
        }
        set
        {
            conID = value;
        }
    }

    public int Number {

		get { 
			return number;

		}
		set {
			number = value;
		}
	}

    //等级
    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }

    public bool isUpdateLevel() {

        return true;
    }

    //获取英雄属性
    public int getAttribute( int type) {

        if (attribute.ContainsKey(type)) {

            return (int)attribute[type];
        }

        // Integer Random.Range excludes the maximum, so the fallback lies between 100 and 299 and
        // can differ between calls.
        return UnityEngine.Random.Range(100,300);
    }

    /// <summary>
    /// 是否还能升级
    /// </summary>
    public bool IsUpdate
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// 星级
    /// </summary>
    public int StarLv
    {
        get
        {
            return starLv;
        }
        set
        {
            starLv = value;
        }
    }
    /// <summary>
    /// 经验
    /// </summary>
    public int Exp
    {
        get
        {
            return exp;
        }
        set
        {
            exp = value;
        }
    }

}
