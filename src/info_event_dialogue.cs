/*
 * Holds one dialogue step of an event. readFromReader copies the id, event name, head image path,
 * NPC id, speaker side, camp, card id, battle line id and skip interval columns by name, and
 * mirrors id into the inherited InfoID.
 */
using Mono.Data.Sqlite;

using WW;
using UnityEngine;
public class info_event_dialogue : WWObject, IReadSql
{
    private int id;					//npcdialog编号
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string eventName;				//事件名称
    public string EventName
    {
        get { return eventName; }
        set { eventName = value; }
    }
    /// <summary>
    /// The avatar path is stored as text only; nothing in this class loads the image.
    /// </summary>
    private string npcHaed;				//放npc头像的路径
    public string NpcHaed
    {
        get { return npcHaed; }
        set { npcHaed = value; }
    }
    private int npcName;					//Npc的id
    public int NpcName
    {
        get { return npcName; }
        set { npcName = value; }
    }
    private int dialoguePos;					//对话自己或英雄的位置  1为自己  2为英雄
    public int DialoguePos
    {
        get { return dialoguePos; }
        set { dialoguePos = value; }
    }
    private int camp;					//选择阵营
    public int Camp
    {
        get { return camp; }
        set { camp = value; }
    }
    private int cardId;					//卡片编号
    public int CardId
    {
        get { return cardId; }
        set { cardId = value; }
    }
    private int dialogueWord;				//战斗对话
    public int DialogueWord
    {
        get { return dialogueWord; }
        set { dialogueWord = value; }
    }
    private int skipTime;						//跳过剧情中间的间隔时间
    public int SkipTime
    {
        get { return skipTime; }
        set { skipTime = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        // Fields are filled in the same order as the columns are listed. Every column except
        // eventName and npcHaed is read as an integer.
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        eventName = read.GetString(read.GetOrdinal("eventName"));
        npcHaed = read.GetString(read.GetOrdinal("npcHaed"));
        npcName = read.GetInt32(read.GetOrdinal("npcName"));
        dialoguePos = read.GetInt32(read.GetOrdinal("dialoguePos"));
        camp = read.GetInt32(read.GetOrdinal("camp"));
        cardId = read.GetInt32(read.GetOrdinal("cardId"));
        dialogueWord = read.GetInt32(read.GetOrdinal("dialogueWord"));
        skipTime = read.GetInt32(read.GetOrdinal("skipTime"));
    }
}
