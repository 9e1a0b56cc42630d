/*
 * Holds one row of the chapter table as a plain data object, where each public property just gets
 * or sets a private field with no checks. readFromReader fills it from storage. It takes a
 * SqliteDataReader that the caller has already advanced to a row, looks up each column by name,
 * and copies the value into the matching field. It also copies the id into the inherited infoID,
 * so infoID equals Id once a row is read. Nothing here keeps infoID in step with later changes to
 * Id.
 */
using Mono.Data.Sqlite;
using WW;

/// <summary>
/// info_chapter
/// 线章节表
/// </summary>
public class info_chapter : WWObject, IReadSql
{
    /// <summary>
    /// 章节ID
    /// </summary>
    public int Id
    {
        // Like every property here, the setter only writes the field, so setting Id after a read
        // leaves the infoID copied by readFromReader unchanged.
        get { return id; }
        set 
        { 
            id = value;
        }
    }
    private int id;

    /// <summary>
    /// 章节名字
    /// </summary>
    public string Name
    {
        get { return name; }
        set
        {
            name = value;
        }
    }
    private string name;

    /// <summary>
    /// 名字文字ID
    /// </summary>
    public int NameId
    {
        get { return nameId; }
        set
        {
            nameId = value;
        }
    }
    private int nameId;

    /// <summary>
    /// 选关节点说明
    /// </summary>
    public string Desc
    {
        get { return desc; }
        set
        {
            desc = value;
        }
    }
    private string desc;

    /// <summary>
    /// 说明文字ID
    /// </summary>
    public int ChapterDescId
    {
        get { return chapterDescId; }
        set
        {
            chapterDescId = value;
        }
    }
    private int chapterDescId;

    /// <summary>
    /// 背景元素
    /// </summary>
    public string Background
    {
        get { return background; }
        set
        {
            background = value;
        }
    }
    private string background;

    /// <summary>
    /// 推荐等级
    /// </summary>
    public int Level
    {
        get { return level; }
        set
        {
            level = value;
        }
    }
    private int level;

    /// <summary>
    /// 难度等级
    /// </summary>
    public int Difficult
    {
        get { return difficult; }
        set
        {
            difficult = value;
        }
    }
    private int difficult;

    /// <summary>
    /// 解锁条件类型
    /// </summary>
    public int OpenType
    {
        get { return openType; }
        set
        {
            openType = value;
        }
    }
    private int openType;

    /// <summary>
    /// 解锁条件参数
    /// </summary>
    public int OpenValue
    {
        get { return openValue; }
        set
        {
            openValue = value;
        }
    }
    private int openValue;

    /// <summary>
    /// 该章节第1个Story
    /// </summary>
    public int FirstStoryID
    {
        get { return firstStoryID; }
        set
        {
            firstStoryID = value;
        }
    }
    private int firstStoryID;

    /// <summary>
    /// 下个章节ID
    /// </summary>
    public int NextchapterID
    {
        get { return nextchapterID; }
        set
        {
            nextchapterID = value;
        }
    }
    private int nextchapterID;

    /// <summary>
    /// 主城元素ID
    /// </summary>
    public string Reward
    {
        get { return reward; }
        set
        {
            reward = value;
        }
    }
    private string reward;

    /// <summary>
    /// 章节顺序
    /// </summary>
    public int ChapterNum
    {
        get { return chapterNum; }
        set
        {
            chapterNum = value;
        }
    }
    private int chapterNum;

    /// <summary>
    /// 通关奖励ID
    /// </summary>
    public int Batch
    {
        get { return batch; }
        set
        {
            batch = value;
        }
    }
    private int batch;

    /// <summary>
    /// 敌人1
    /// </summary>
    public string Enemy1
    {
        get { return enemy1; }
        set
        {
            enemy1 = value;
        }
    }
    private string enemy1;

    /// <summary>
    /// 敌人2
    /// </summary>
    public string Enemy2
    {
        get { return enemy2; }
        set
        {
            enemy2 = value;
        }
    }
    private string enemy2;

    /// <summary>
    /// 敌人3
    /// </summary>
    public string Enemy3
    {
        get { return enemy3; }
        set
        {
            enemy3 = value;
        }
    }
    private string enemy3;

    /// <summary>
    /// 敌人1位置
    /// </summary>
    public string Enemy1Pos
    {
        get { return enemy1Pos; }
        set
        {
            enemy1Pos = value;
        }
    }
    private string enemy1Pos;

    /// <summary>
    /// 敌人2位置
    /// </summary>
    public string Enemy2Pos
    {
        get { return enemy2Pos; }
        set
        {
            enemy2Pos = value;
        }
    }
    private string enemy2Pos;

    /// <summary>
    /// 敌人3位置
    /// </summary>
    public string Enemy3Pos
    {
        get { return enemy3Pos; }
        set
        {
            enemy3Pos = value;
        }
    }
    private string enemy3Pos;

    #region Sqlite

    /// <summary>
    /// 从sqlite中读取流
    /// </summary>
    /// <param name="read"></param>
    public void readFromReader(SqliteDataReader read)
    {
        // Each column is found by name through GetOrdinal rather than by position, so the column
        // order in the query does not matter, but every name listed here must be present in the
        // result. Integer columns are read with GetInt32 and text columns with GetString, so each
        // stored value has to fit the getter used for it.
        Id = read.GetInt32(read.GetOrdinal("id"));
        // Must come after Id is assigned. If the two lines were swapped, infoID would copy the
        // previous Id, which is 0 on a freshly constructed object.
        infoID = Id;
        // From here on the fields are written directly instead of through the setters. Because the
        // setters only assign, the result is the same as using the properties.
        name = read.GetString(read.GetOrdinal("name"));
        nameId = read.GetInt32(read.GetOrdinal("nameId"));
        desc = read.GetString(read.GetOrdinal("desc"));
        chapterDescId = read.GetInt32(read.GetOrdinal("chapterDescId"));
        background = read.GetString(read.GetOrdinal("background"));
        level = read.GetInt32(read.GetOrdinal("level"));
        difficult = read.GetInt32(read.GetOrdinal("difficult"));
        openType = read.GetInt32(read.GetOrdinal("openType"));
        openValue = read.GetInt32(read.GetOrdinal("openValue"));
        firstStoryID = read.GetInt32(read.GetOrdinal("firstStoryID"));
        nextchapterID = read.GetInt32(read.GetOrdinal("nextchapterID"));
        // Reward is stored as the raw text of its column, and nothing here parses or validates it.
        reward = read.GetString(read.GetOrdinal("reward"));
        chapterNum = read.GetInt32(read.GetOrdinal("chapterNum"));
        batch = read.GetInt32(read.GetOrdinal("batch"));
        // The three enemies and their three positions are separate text columns paired by number,
        // enemy1 with enemy1Pos and so on. Nothing here checks that each enemy has a position, and
        // neither string is split or parsed.
        enemy1 = read.GetString(read.GetOrdinal("enemy1"));
        enemy2 = read.GetString(read.GetOrdinal("enemy2"));
        enemy3 = read.GetString(read.GetOrdinal("enemy3"));
        enemy1Pos = read.GetString(read.GetOrdinal("enemy1Pos"));
        enemy2Pos = read.GetString(read.GetOrdinal("enemy2Pos"));
        enemy3Pos = read.GetString(read.GetOrdinal("enemy3Pos"));
    }
 
    #endregion
}
