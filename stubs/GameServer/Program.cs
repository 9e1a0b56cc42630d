// Stand-in for the game's backend server (no real server here): answers each request from a replies file.
// Usage: dotnet run --project stubs/GameServer -- <replies.json> [httpPort=8080] [tcpPort=8081]
// Both ports listen on 127.0.0.1 and accept either transport: a connection that starts with an HTTP
// method is served as HTTP (GET <path>?service=x.y&k=v..., or POST with that body), otherwise as frames
// of a 4-byte big-endian length + UTF-8 payload (the same "service=..." string), one framed reply each.
// Replies file: { "<service>": {"data": ..., "code": 100, "otherResp": [ {envelope}, ... ]}, ... };
// an entry may also be a list of such objects, answered in turn, the last one repeating.
// A service not in the file gets {"code":100,"service":...,"data":{}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public static class Program
{
    static JsonObject replies = new JsonObject();
    static Dictionary<string, int> turns = new Dictionary<string, int>();
    static object gate = new object();

    /// <summary>Services received so far, in order (tests read it).</summary>
    public static List<string> Received = new List<string>();

    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: GameServer <replies.json> [httpPort] [tcpPort]");
            return 2;
        }
        if (!SetReplies(File.ReadAllText(args[0])))
        {
            Console.Error.WriteLine("replies file must hold a JSON object keyed by service name");
            return 2;
        }
        int httpPort = args.Length > 1 ? int.Parse(args[1]) : 8080;
        int tcpPort = args.Length > 2 ? int.Parse(args[2]) : 8081;
        List<Thread> threads = Start(httpPort, tcpPort);
        Log("listening on 127.0.0.1:" + httpPort + " (http) and 127.0.0.1:" + tcpPort + " (tcp), " + replies.Count + " services in " + args[0]);
        foreach (var t in threads)
        {
            t.Join();
        }
        return 0;
    }

    /// <summary>Replaces the replies (a JSON object keyed by service name) and restarts the turns of list entries.</summary>
    public static bool SetReplies(string json)
    {
        var parsed = JsonNode.Parse(json) as JsonObject;
        if (parsed == null)
        {
            return false;
        }
        lock (gate)
        {
            replies = parsed;
            turns.Clear();
            Received.Clear();
        }
        return true;
    }

    /// <summary>Listens on both ports (background threads) and returns the accept threads.</summary>
    public static List<Thread> Start(int httpPort, int tcpPort)
    {
        var threads = new List<Thread>();
        foreach (int port in new[] { httpPort, tcpPort })
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var t = new Thread(() => AcceptLoop(listener)) { IsBackground = true };
            t.Start();
            threads.Add(t);
        }
        return threads;
    }

    static void Log(string line)
    {
        lock (gate)
        {
            Console.Out.WriteLine(line);
            Console.Out.Flush();
        }
    }

    static void AcceptLoop(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        try
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] head = new byte[4];
                if (!ReadFull(stream, head, 4))
                {
                    return;
                }
                string start = Encoding.ASCII.GetString(head);
                if (start == "GET " || start == "POST" || start == "HEAD")
                {
                    ServeHttp(stream, head);
                }
                else
                {
                    ServeFrames(stream, head);
                }
            }
        }
        catch (Exception e)
        {
            Log("connection error: " + e.Message);
        }
    }

    static bool ReadFull(Stream stream, byte[] buf, int count)
    {
        int got = 0;
        while (got < count)
        {
            int n = stream.Read(buf, got, count - got);
            if (n <= 0)
            {
                return false;
            }
            got += n;
        }
        return true;
    }

    static void ServeFrames(NetworkStream stream, byte[] head)
    {
        while (true)
        {
            int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
            if (len < 0 || len > 16 * 1024 * 1024)
            {
                Log("tcp bad frame length " + len);
                return;
            }
            byte[] body = new byte[len];
            if (!ReadFull(stream, body, len))
            {
                return;
            }
            byte[] reply = Encoding.UTF8.GetBytes(Answer("tcp", Encoding.UTF8.GetString(body)));
            byte[] frame = new byte[4 + reply.Length];
            frame[0] = (byte)(reply.Length >> 24);
            frame[1] = (byte)(reply.Length >> 16);
            frame[2] = (byte)(reply.Length >> 8);
            frame[3] = (byte)reply.Length;
            Buffer.BlockCopy(reply, 0, frame, 4, reply.Length);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
            if (!ReadFull(stream, head, 4))
            {
                return;
            }
        }
    }

    static void ServeHttp(NetworkStream stream, byte[] head)
    {
        // Read the header block byte by byte up to the blank line.
        var headers = new MemoryStream();
        headers.Write(head, 0, 4);
        int matched = 0;
        while (matched < 4)
        {
            int b = stream.ReadByte();
            if (b < 0)
            {
                return;
            }
            headers.WriteByte((byte)b);
            matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
        }
        string[] lines = Encoding.UTF8.GetString(headers.ToArray()).Split("\r\n");
        string[] requestLine = lines[0].Split(' ');
        string method = requestLine[0];
        string target = requestLine.Length > 1 ? requestLine[1] : "/";
        int contentLength = 0;
        foreach (string line in lines)
        {
            int colon = line.IndexOf(':');
            if (colon > 0 && line.Substring(0, colon).Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
            {
                contentLength = int.Parse(line.Substring(colon + 1).Trim());
            }
        }
        string query = "";
        int qm = target.IndexOf('?');
        if (qm >= 0)
        {
            query = target.Substring(qm + 1);
        }
        if (contentLength > 0)
        {
            byte[] body = new byte[contentLength];
            if (!ReadFull(stream, body, contentLength))
            {
                return;
            }
            string bodyText = Encoding.UTF8.GetString(body);
            query = query.Length == 0 ? bodyText : query + "&" + bodyText;
        }
        byte[] reply = Encoding.UTF8.GetBytes(Answer("http " + method, query));
        string header = "HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: "
            + reply.Length + "\r\nConnection: close\r\n\r\n";
        byte[] headBytes = Encoding.ASCII.GetBytes(header);
        stream.Write(headBytes, 0, headBytes.Length);
        if (method != "HEAD")
        {
            stream.Write(reply, 0, reply.Length);
        }
        stream.Flush();
    }

    // Splits "service=x.y&k=v&..." on '&' and the first '=', and decodes the client's %XX escapes.
    static Dictionary<string, string> ParseParams(string query)
    {
        var result = new Dictionary<string, string>();
        foreach (string part in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = part.IndexOf('=');
            string key = eq >= 0 ? part.Substring(0, eq) : part;
            string value = eq >= 0 ? part.Substring(eq + 1) : "";
            result[Uri.UnescapeDataString(key)] = Uri.UnescapeDataString(value);
        }
        return result;
    }

    static string Answer(string transport, string payload)
    {
        Dictionary<string, string> args = ParseParams(payload.Trim());
        string service;
        args.TryGetValue("service", out service);
        service = service ?? "";
        var shown = new StringBuilder();
        foreach (var kv in args)
        {
            if (kv.Key != "service")
            {
                shown.Append(shown.Length == 0 ? "" : "&").Append(kv.Key).Append('=').Append(kv.Value);
            }
        }
        JsonObject entry = null;
        foreach (var kv in args)
        {
            entry = entry ?? PickEntry(service + "?" + kv.Key + "=" + kv.Value);
        }
        entry = entry ?? PickEntry(service);
        var envelope = new JsonObject();
        JsonNode code = entry != null ? entry["code"] : null;
        envelope["code"] = code != null ? code.DeepClone() : JsonValue.Create(100);
        envelope["service"] = service;
        JsonNode data = entry != null ? entry["data"] : null;
        envelope["data"] = data != null ? data.DeepClone() : new JsonObject();
        envelope["times"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        JsonArray others = entry != null ? entry["otherResp"] as JsonArray : null;
        if (others != null)
        {
            var list = new JsonArray();
            foreach (JsonNode other in others)
            {
                JsonNode copy = other.DeepClone();
                if (copy is JsonObject obj)
                {
                    if (!obj.ContainsKey("code"))
                    {
                        obj["code"] = 100;
                    }
                    if (!obj.ContainsKey("data"))
                    {
                        obj["data"] = new JsonObject();
                    }
                }
                list.Add(copy);
            }
            envelope["otherResp"] = list;
        }
        lock (gate)
        {
            Received.Add(service);
        }
        Log(transport + " " + service + " " + shown + (entry == null ? "  [no reply in file]" : ""));
        return envelope.ToJsonString();
    }

    // An object entry is answered every time; a list is answered in turn, its last item repeating.
    // An entry named "service?param=value" answers only the requests that carry that value.
    static JsonObject PickEntry(string service)
    {
        lock (gate)
        {
            JsonNode node;
            if (!replies.TryGetPropertyValue(service, out node) || node == null)
            {
                return null;
            }
            if (node is JsonArray list)
            {
                if (list.Count == 0)
                {
                    return null;
                }
                int turn;
                turns.TryGetValue(service, out turn);
                turns[service] = turn + 1;
                return list[Math.Min(turn, list.Count - 1)] as JsonObject;
            }
            return node as JsonObject;
        }
    }
}
