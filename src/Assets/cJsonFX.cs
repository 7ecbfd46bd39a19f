using System.Text.Json;
using System.Text.Json.Serialization;

// 서버 패킷(public 필드 클래스) <-> JSON 문자열. enum 은 이름으로 쓰고, 이름이나 숫자로 읽는다.
public static class cJsonFX
{
    static readonly JsonSerializerOptions m_Options = CreateOptions();

    static JsonSerializerOptions CreateOptions()
    {
        JsonSerializerOptions options = new JsonSerializerOptions();
        options.IncludeFields = true;
        options.Converters.Add(new JsonStringEnumConverter());
        return options;
    }

    public static string _Serialize<T>(T _obj)
    {
        return JsonSerializer.Serialize<T>(_obj, m_Options);
    }

    public static T _DeSerialize<T>(string _json)
    {
        return JsonSerializer.Deserialize<T>(_json, m_Options);
    }
}
