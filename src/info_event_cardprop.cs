/*
 * Holds the stats of one card tied to an event. readFromReader reads eleven columns by name: name
 * as a string and the other ten as integers. It mirrors id into the inherited InfoID. The
 * properties return and set the fields directly and perform no checks or conversions.
 */
using Mono.Data.Sqlite;

using WW;
public class info_event_cardprop : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string name;
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    private int level;
    public int Level
    {
        get { return level; }
        set { level = value; }
    }
    private int hp;
    public int Hp
    {
        get { return hp; }
        set { hp = value; }
    }
    private int att;
    public int Att
    {
        get { return att; }
        set { att = value; }
    }
    private int speed;
    public int Speed
    {
        get { return speed; }
        set { speed = value; }
    }
    private int distance;
    public int Distance
    {
        get { return distance; }
        set { distance = value; }
    }
    private int attackSpeed;
    public int AttackSpeed
    {
        get { return attackSpeed; }
        set { attackSpeed = value; }
    }
    private int defenceField;
    public int DefenceField
    {
        get { return defenceField; }
        set { defenceField = value; }
    }
    private int num;
    public int Num
    {
        get { return num; }
        set { num = value; }
    }
    private int numPos;
    public int NumPos
    {
        get { return numPos; }
        set { numPos = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        // Each column is found by name with GetOrdinal, so column order does not matter. A missing
        // column throws before the remaining fields are filled, which leaves the object partly
        // read.
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        name = read.GetString(read.GetOrdinal("name"));
        level = read.GetInt32(read.GetOrdinal("level"));
        hp = read.GetInt32(read.GetOrdinal("hp"));
        att = read.GetInt32(read.GetOrdinal("att"));
        speed = read.GetInt32(read.GetOrdinal("speed"));
        distance = read.GetInt32(read.GetOrdinal("distance"));
        attackSpeed = read.GetInt32(read.GetOrdinal("attackSpeed"));
        defenceField = read.GetInt32(read.GetOrdinal("defenceField"));
        num = read.GetInt32(read.GetOrdinal("num"));
        numPos = read.GetInt32(read.GetOrdinal("numPos"));
    }
}
