/*
 * Scene-level SQLite test component, reachable through a static instance set in Awake. ADD inserts
 * a row into PlayScore in the "play" database, then shows the row count in text.
 */
using UnityEngine;
using UnityEngine.UI;
public class HelpDTime : MonoBehaviour
{ 
    public static HelpDTime instance;

    /// <summary>
    /// Pre-incremented in ADD, so the first call inserts score 91 under the name "sd".
    /// </summary>
    private int index = 90;

    public Text text;
    void Awake()
    {
        instance = this;
    }

    public void ADD()
    {
        index++;
        AddData("sd", index);
        int count = DataSqlite.CountNum("PlayScore");
        text.text = "" + count;
    }

    //创建表格
    public void CreatTable()
    {     
        DataSqlite.OpenConnectSqlite("play");
        // Name is stored as text and Score as INTEGER. Scores are passed to DataSqlite as strings.
        DataSqlite.CreateTable("PlayScore", new string[] { "Name", "Score" }, new string[] { "text", "INTEGER"});
        DataSqlite.CloseConnectSqlite();
    }
    //插入数据   
    public  void AddData(string name,int score)
    {
     
        DataSqlite.OpenConnectSqlite("play");
        DataSqlite.InsertIntoSqlite("PlayScore", new string[] { name, score.ToString()});
       
    }
    //更新数据
    public void UpdateData(string name,int newScore)
    {
        DataSqlite.OpenConnectSqlite("play");
        DataSqlite.UpdateSqlite("PlayScore", "Score", newScore.ToString(), "Name", name);
       
    }
}
