using LitJson;

/// <summary>
/// LitJson helpers for reading the downloaded tables.
/// </summary>
public static class JsonDataExtensions
{
    public static JsonData ToObject(this string json)
    {
        return JsonMapper.ToObject(json);
    }

    /// <summary>
    /// The named field's value, or null when the data is no object or lacks the field.
    /// </summary>
    public static JsonData GetField(this JsonData data, string key)
    {
        if (!data.IsObject || !data.ContainsKey(key)) {
            return null;
        }
        return data[key];
    }

    /// <summary>
    /// True when the data holds no value.
    /// </summary>
    public static bool IsTypeNull(this JsonData data)
    {
        return data.GetJsonType() == JsonType.None;
    }
}
