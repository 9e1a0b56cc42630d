// Stand-in for the Spark JSON helper library (no such package here): parses JSON into Hashtable/ArrayList/int/long/double/string/bool via System.Text.Json.
using System;
using System.Collections;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Spark
{
    public static class JSON
    {
        // Objects become Hashtable, arrays ArrayList, whole numbers int (long when too big for an
        // int), other numbers double, strings string, true/false bool and null null. Text that is
        // not JSON gives null.
        public static object Parse(string json)
        {
            if (json == null)
            {
                return null;
            }
            var options = new JsonDocumentOptions
            {
                AllowTrailingCommas = true,
                CommentHandling = JsonCommentHandling.Skip,
                MaxDepth = 256
            };
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json.Trim().TrimStart('\uFEFF'), options))
                {
                    return Convert(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var table = new Hashtable();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        table[p.Name] = Convert(p.Value);
                    }
                    return table;
                case JsonValueKind.Array:
                    var list = new ArrayList();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        list.Add(Convert(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    int i;
                    if (e.TryGetInt32(out i))
                    {
                        return i;
                    }
                    long l;
                    if (e.TryGetInt64(out l))
                    {
                        return l;
                    }
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }

    public static class SparkTools
    {
        // Folder that downloaded asset bundles are read from.
        public static string assetsPath
        {
            get { return Path.Combine(Application.persistentDataPath, "assets"); }
        }
    }
}
