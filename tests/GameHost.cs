using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Joins the game as the player does: the server stand-in in this process (127.0.0.1:8080/8081, as the
/// shipped settings name), the player's scene table, the engine's frames, and the player's hands and eyes.
/// </summary>
public static class GameHost
{
    static bool serverStarted;
    static readonly string[] startSuffixes = WW.JsonDispatcher.handlerSuffixes;

    /// <summary>Starts the server stand-in once and gives it these replies (JSON keyed by service).</summary>
    public static void Server(string repliesJson)
    {
        if (!serverStarted)
        {
            global::Program.Start(8080, 8081);
            serverStarted = true;
        }
        global::Program.SetReplies(repliesJson);
    }

    /// <summary>Server replies from a file of stubs/GameServer (path relative to the repository root).</summary>
    public static void ServerFile(string relativePath)
    {
        Server(File.ReadAllText(Path.Combine(RepoRoot, relativePath)));
    }

    public static string RepoRoot
    {
        get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(ThisFile()), "..")); }
    }

    static string ThisFile([System.Runtime.CompilerServices.CallerFilePath] string path = "") { return path; }

    /// <summary>Services the server stand-in has received since the replies were set.</summary>
    public static List<string> Requests
    {
        get { lock (global::Program.Received) return new List<string>(global::Program.Received); }
    }

    /// <summary>Clears the engine and loads a scene of the player's table, running its first frame.</summary>
    public static void Load(string scene)
    {
        EngineHost.Reset();
        // As in a fresh start: no reply of an earlier test's request is awaited, and the handler
        // order is the shared one until a client's start scene sets its own.
        WW.UtilConnection.waitCommandDic.Clear();
        WW.JsonDispatcher.handlerSuffixes = startSuffixes;
        Player.Program.RegisterScenes(Path.Combine(AppContext.BaseDirectory, "scenes.txt"));
        SceneManager.LoadScene(scene);
        EngineHost.Step();
    }

    /// <summary>Runs frames until the condition holds or the time is up; returns the condition.</summary>
    public static bool RunUntil(Func<bool> condition, double seconds = 10)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition() && DateTime.UtcNow < end) EngineHost.RunFor(0.05);
        return condition();
    }

    public static void Run(double seconds) { EngineHost.RunFor(seconds); }

    /// <summary>A player command line: click, drag, type, wait, print.</summary>
    public static void Do(string line) { Player.Program.Execute(line); EngineHost.Step(); }

    public static GameObject Find(string path) { return Player.Program.FindPath(path); }

    /// <summary>What the player's print command shows for the active tree (or a subtree).</summary>
    public static string Print(string path = null)
    {
        TextWriter old = Console.Out;
        StringWriter sw = new StringWriter();
        Console.SetOut(sw);
        try { Player.Program.Execute(path == null ? "print" : "print " + path); }
        finally { Console.SetOut(old); }
        return sw.ToString();
    }
}
