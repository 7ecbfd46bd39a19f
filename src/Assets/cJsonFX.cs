/*
 * Turns packet objects into JSON strings and back.
 */
using System.Text.Json;

// 서버 패킷(public 필드 클래스) <-> JSON 문자열.
public static class cJsonFX
{
    /// <summary>
    /// Without IncludeFields, System.Text.Json reads only properties, so packets made only of
    /// fields would serialize as {}.
    /// </summary>
    static readonly JsonSerializerOptions m_Options = new JsonSerializerOptions { IncludeFields = true };

    public static string _Serialize<T>(T _obj)
    {
        return JsonSerializer.Serialize<T>(_obj, m_Options);
    }

    public static T _DeSerialize<T>(string _json)
    {
        return JsonSerializer.Deserialize<T>(_json, m_Options);
    }
}
