// Stand-in for the project's missing ShowDebugInPhone (no Unity here): keeps the latest log lines for an on-screen view once isShow is set.
using System.Collections.Generic;

public class ShowDebugInPhone
{
    const int maxLines = 100;
    static ShowDebugInPhone _instance;

    public static ShowDebugInPhone instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShowDebugInPhone();
            }
            return _instance;
        }
    }

    public bool isShow;
    public readonly Queue<string> lines = new Queue<string>();

    // Called by WW.Log for every line; only kept while showing is switched on.
    public static void add(string line)
    {
        if (_instance == null || !_instance.isShow)
        {
            return;
        }
        lock (_instance.lines)
        {
            _instance.lines.Enqueue(line);
            while (_instance.lines.Count > maxLines)
            {
                _instance.lines.Dequeue();
            }
        }
    }
}
