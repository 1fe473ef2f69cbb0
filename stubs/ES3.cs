// Replacement for the Easy Save 3 asset, which can't be had here: the three calls the scripts make,
// kept as JSON in one save file, SaveFile.es3, in the working directory.
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class ES3
{
    const string 存档 = "SaveFile.es3";

    static JsonObject 读档() => File.Exists(存档) ? JsonNode.Parse(File.ReadAllText(存档)).AsObject() : new JsonObject();

    public static bool KeyExists(string key) => 读档().ContainsKey(key);

    public static void Save<T>(string key, T value)
    {
        var 档 = 读档();
        档[key] = JsonSerializer.SerializeToNode(value);
        File.WriteAllText(存档, 档.ToJsonString(new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
    }

    /// <summary>Throws KeyNotFoundException for a key that was never saved.</summary>
    public static T Load<T>(string key)
    {
        if (!读档().TryGetPropertyValue(key, out var value))
        {
            throw new KeyNotFoundException("Key \"" + key + "\" was not found in " + 存档);
        }
        return value.Deserialize<T>();
    }
}
