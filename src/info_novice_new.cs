/*
 * Describes one step of a newer tutorial table: a button name, a card id, a bubble size and
 * several screen points. readFromReader stores every point column as a TypeValueFloat parsed from
 * '|'-separated text. The Vector getters rebuild Unity vectors from those parsed values on each
 * read, so the raw TypeValueFloat data stays private.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using WW;
public class info_novice_new : WWObject, IReadSql
{

    private int id;
    private string name;
    private int groupID;
    private string button;
    private int cardId;
    private TypeValueFloat position;
    private TypeValueFloat qiPaoPosition;
    private TypeValueFloat handStartPosition;
    private TypeValueFloat handEndPosition;
    private int qiPaoDaXiao;
    private TypeValueFloat qiPaoHW;
    private TypeValueFloat modelScale;
    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
   
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }
    
    public int GroupID
    {
        get
        {
            return groupID;
        }
        set
        {
            groupID = value;
        }
    }
    
    public string Button
    {
        get
        {
            return button;
        }
        set
        {
            button = value;
        }
    }
    
    public int CardId
    {
        get
        {
            return cardId;
        }
        set
        {
            cardId = value;
        }
    }
    /// <summary>
    /// Builds a point from parsed values 0 and 1 with z fixed at 0, so a cell parsed as 1.5 and -2
    /// gives (1.5, -2, 0). The hand and position getters below follow the same pattern, and none of
    /// them has a setter.
    /// </summary>
    public Vector3 QiPaoPosition
    {
        get
        {
            return new Vector3(qiPaoPosition.getValues(0), qiPaoPosition.getValues(1), 0);
        }
    }
    public Vector3 HandStartPosition
    {
        get
        {
            return new Vector3(handStartPosition.getValues(0), handStartPosition.getValues(1), 0);
        }
    }
    public Vector3 HandEndPosition
    {
        get
        {
            return new Vector3(handEndPosition.getValues(0), handEndPosition.getValues(1), 0);
        }
    }
    public Vector3 Position
    {
        get
        {
            return new Vector3(position.getValues(0), position.getValues(1), 0);
        }
    }
    public int QiPaoDaXiao
    {
        get
        {
            return qiPaoDaXiao;
        }
        set
        {
            qiPaoDaXiao = value;
        }
    }

    
    /// <summary>
    /// The two-argument Vector3 has z equal to 0. Returning it as a Vector2 keeps only x and y, so
    /// parsed values 300 and 80 give (300, 80).
    /// </summary>
    public Vector2 QiPaoHW
    {
        get
        {
            return new Vector3(this.qiPaoHW.getValues(0), this.qiPaoHW.getValues(1));
        }
    }

   
    /// <summary>
    /// Unlike the point getters, this reads three parsed values, so the modelScale cell needs an x,
    /// a y and a z part.
    /// </summary>
    public Vector3 ModelScale
    {
        get
        {
            return new Vector3(this.modelScale.getValues(0), this.modelScale.getValues(1), this.modelScale.getValues(2));
        }
    }

    
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        // Id goes through its setter, and infoID is read again from the same id column, so both
        // hold the row id.
        this.infoID = read.GetInt32(read.GetOrdinal("id"));
        this.name = read.GetString(read.GetOrdinal("name"));
        this.cardId = read.GetInt32(read.GetOrdinal("cardId"));
        this.groupID = read.GetInt32(read.GetOrdinal("groupID"));
        this.button = read.GetString(read.GetOrdinal("button"));
        this.position = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("position")), '|');
        this.qiPaoPosition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("qiPaoPosition")), '|');
        this.handStartPosition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("handStartPosition")), '|');
        this.handEndPosition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("handEndPosition")), '|');
        this.qiPaoDaXiao = read.GetInt32(read.GetOrdinal("qiPaoDaXiao"));
        this.qiPaoHW = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("qiPaoHW")), '|');
        this.modelScale = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("modelScale")), '|');
    }
}
