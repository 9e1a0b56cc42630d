/*
 * Keeps guild log entries per guildSaveLogType in a static dictionary shared by every instance.
 * Each JSON construction parses the reply's logInfo into a list of string arrays and replaces any
 * list already stored for that type. getLogs reads those lists back.
 */
using LitJson;
using System.Collections.Generic;
using WW;

public class CQGuildLogs
{
    static Dictionary<guildSaveLogType, List<string[]>> logs;
    public CQGuildLogs()
    {
        // Replaces the shared dictionary, which drops the entries for every type stored so far.
        logs = new Dictionary<guildSaveLogType, List<string[]>>();
    }
    public CQGuildLogs(JsonData jsonData)
    {
        if (logs == null)
        {
            logs = new Dictionary<guildSaveLogType, List<string[]>>();
        }
        // Logs are stored under the reply's saveType (0 when it has none); an undefined type is
        // not stored.
        int intType = UtilJson.getInt(jsonData, "saveType");
        if (!UtilTools.IsEnumDefined(typeof(guildSaveLogType), intType))
        {
            return;
        }

        guildSaveLogType logType = (guildSaveLogType)intType;

        string str = UtilJson.getStr(jsonData, "logInfo");
        // An empty logInfo is replaced by the fixed string from testGuildsMemberData before
        // splitting.
        if (str == string.Empty) str = testGuildsMemberData();
        // '|' and '#' are passed as the two separators for the list and its string arrays.
        List<string[]> list = WW.UtilTools.splitListStrArr(str, '|', '#');
        if (logs.ContainsKey(logType))
        {
            logs[logType] = list;
        }
        else
        {
            logs.Add(logType, list);
        }
    }

    string testGuildsMemberData()
    {
        return "8#2018-03-06 18:51:06#name585009|6#2018-03-06 19:04:45#name585009|5#2018-03-06 19:05:49#name585009#name585009|4#2018-03-06 19:07:36#name585009#name500291";
    }

    /// <summary>
    /// 获取日志
    /// </summary>
    /// <param name="itguildSaveLogType"></param>
    /// <returns></returns>
    public static List<string[]> getLogs(guildSaveLogType itguildSaveLogType)
    {
        // A constructor must have run first, since logs stays null until then. A type with no
        // stored entry returns null, not an empty list.
        if (logs.ContainsKey(itguildSaveLogType))
        {
            return logs[itguildSaveLogType];
        }
        else
        {
            return null;
        }
    }
}
