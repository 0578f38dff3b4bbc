/*
 * Provides small System.Text.Json.Nodes helpers that parse a JSON object string, act on it and
 * reserialize it. Each method requires the top level to be an object, and other JSON throws from
 * AsObject.
 */
using System.Text.Json.Nodes;

namespace FenmeVan.GmSdk.Json;

public static class JsonSortHelper
{
    public static string GetSortString(string jsonStr)
    {
        var jsonObject = JsonNode.Parse(jsonStr)!.AsObject();
        // Only top-level keys are sorted, and ordinally, so "B" precedes "a". Nested objects keep
        // their original key order.
        var sortedKeys = jsonObject.Select(kv => kv.Key).OrderBy(k => k, StringComparer.Ordinal).ToList();
        var entries = new List<string>();

        foreach (var key in sortedKeys)
        {
            var value = jsonObject[key];
            var valueStr = value?.ToJsonString() ?? "null";
            entries.Add($"\"{key}\":{valueStr}");
        }

        return "{" + string.Join(",", entries) + "}";
    }

    public static string AddField(string jsonStr, string key, string value)
    {
        var jsonObject = JsonNode.Parse(jsonStr)!.AsObject();
        // Overwrites any existing key, and always stores value as a JSON string.
        jsonObject[key] = value;
        return jsonObject.ToJsonString();
    }

    public static string DelField(string jsonStr, string key)
    {
        var jsonObject = JsonNode.Parse(jsonStr)!.AsObject();
        // Removing an absent key is a no-op.
        jsonObject.Remove(key);
        return jsonObject.ToJsonString();
    }

    public static string GetValue(string jsonStr, string keyPath)
    {
        var jsonObject = JsonNode.Parse(jsonStr)!.AsObject();
        var current = jsonObject;

        // For the dotted path "a.b", the method descends into object a. If a is not an object, a's
        // value is returned even though b was never looked up.
        var keys = keyPath.Split('.');

        foreach (var key in keys)
        {
            if (current.ContainsKey(key))
            {
                var value = current[key];
                if (value is JsonObject valueObject)
                {
                    current = valueObject;
                }
                else
                {
                    // String values come back without quotes, other nodes as JSON text, and a JSON
                    // null as an empty string.
                    return value?.ToString() ?? string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        // Reached only when the path ends on an object, which is returned serialized.
        return current.ToJsonString();
    }
}
