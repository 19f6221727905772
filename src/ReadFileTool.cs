using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// Reads the game's JSON data: one record from a string, or an array from a text asset under
/// Resources.
/// </summary>
public class ReadFileTool
{
    public static T JsonToClass<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }

    public static T[] AddressToClasses<T>(string resourcePath)
    {
        TextAsset asset = Resources.Load(resourcePath) as TextAsset;
        if (asset == null)
        {
            Debug.LogError("data not found: " + resourcePath);
            return new T[0];
        }
        return JsonToClass<T[]>(asset.text);
    }
}
