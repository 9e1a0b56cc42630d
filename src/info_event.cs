/*
 * Holds one row of the event table. readFromReader copies each column into its private field by
 * column name and mirrors id into the inherited InfoID. Most properties return their field
 * unchanged. EventValue and EventArea instead parse their stored strings again on every read.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System;

using WW;
using UnityEngine;
public class info_event:WWObject,IReadSql
{
    private int id;					//编号
	public int Id
	{
		get{ return id;}
		set{ id = value;}
	}
	private string eventName;				//事件名称
	public string EventName
	{
		get{ return eventName;}
		set{ eventName = value;}
	}
	private int eventCondition;				//事件类型
	public int EventCondition
	{
		get{ return eventCondition;}
		set{ eventCondition = value;}
	}
	private string eventValue;				//事件参数
	/// <summary>
	/// Splits the stored string on '|' and parses each piece as a float on every get. With one
	/// piece it returns that piece. With two or more it returns the second piece while
	/// GameVariable.noviceXinShou_11 is below 100, and the first piece after that. For example,
	/// "5|2" gives 2 when noviceXinShou_11 is 40 and 5 when it is 100. The int cast drops the
	/// fraction, so "3.7" gives 3. A piece that is not a number makes Convert.ToSingle throw a
	/// FormatException.
	/// </summary>
	public int EventValue
	{
		get {  
            List<float> eventValues = new List<float>();
            string[] moSub = eventValue.Split('|');
            foreach (string ep in moSub)
            {
                eventValues.Add(Convert.ToSingle(ep));
            }
            if (eventValues.Count <= 1)
            {
                return (int)eventValues[0];
            }
            if (GameVariable.noviceXinShou_11 < 100)
            {
                return (int)eventValues[1];
            }
            else
            {
                return (int)eventValues[0];
            }			
		}
	}
	private int pause;						//交互完是否继续暂停
	public int Pause
	{
		get{ return pause;}
		set{ pause = value;}
	}
	private int eventResult;				//事件结果
	public int EventResult
	{
		get{ return eventResult;}
		set{ eventResult = value;}
	}
	private int eventResultValue;			//事件结果值
	public int EventResultValue
	{
		get{ return eventResultValue;}
		set{ eventResultValue = value;}
	}
	private int cardCamp;					//事件阵营
	public int CardCamp
	{
		get{ return cardCamp;}
		set{ cardCamp = value;}
	}
	private int goFight;					//是否进入战斗
	public int GoFight
	{
		get{ return goFight;}
		set{ goFight = value;}
	}
	private string eventArea;				//事件发生区域 事件1|事件2 距离#长度
	/// <summary>
	/// Splits on '|' and then on '#', and flattens every number into one list in order. For
	/// example, "1#2|3#4" gives [1, 2, 3, 4]. The group boundaries are lost, so the caller must
	/// know how many values each group holds. A new list is built on each read.
	/// </summary>
	public List<float> EventArea
	{
		get{
            List<float> eventAreas = new List<float>();
            string[] moSub2 = eventArea.Split('|');
            foreach (string ep in moSub2)
            {
                string[] moSub = ep.Split('#');
                for (int num2 = 0; num2 < moSub.Length; num2++)
                {
                    eventAreas.Add(Convert.ToSingle(moSub[num2]));
                }
            }
            return eventAreas;
        }
	}
	private int isNew;						//是否是特殊事件
	public int IsNew
	{
		get{ return isNew;}
		set{ isNew = value;}
	}
    //目标按钮类
    private int targetOpen = 0;             //是否打开目标界面
    public int TargetOpen
    {
        get { return targetOpen; }
        set { targetOpen = value; }
    }

    private int targetTip  =0;              //是否弹气泡提示
    public int TargetTip
    {
        get { return targetTip; }
        set { targetTip = value; }
    }
    //目标按钮类
    public void readFromReader(SqliteDataReader read)
    {

        // Columns are found by name with GetOrdinal, so their order in the table does not matter,
        // but a missing column throws.
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        eventName = read.GetString(read.GetOrdinal("eventName"));
        eventCondition = read.GetInt32(read.GetOrdinal("eventCondition"));
        eventValue = read.GetString(read.GetOrdinal("eventValue"));
        pause = read.GetInt32(read.GetOrdinal("pause"));
        eventResult = read.GetInt32(read.GetOrdinal("eventResult"));
        eventResultValue = read.GetInt32(read.GetOrdinal("eventResultValue"));
        cardCamp = read.GetInt32(read.GetOrdinal("cardCamp"));
        goFight = read.GetInt32(read.GetOrdinal("goFight"));
        eventArea = read.GetString(read.GetOrdinal("eventArea"));
        isNew = read.GetInt32(read.GetOrdinal("isNew"));
        targetOpen = read.GetInt32(read.GetOrdinal("targetOpen"));
        targetTip = read.GetInt32(read.GetOrdinal("targetTip"));
    }

    
}
