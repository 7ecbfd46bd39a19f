using UnityEngine;

public class Manager_Version
{
    // 저장 데이터 호환용 버전.
    static string m_SaveDateVer = "0.1.0";
    /// <summary>
    /// Read-only; the value changes only by editing m_SaveDateVer.
    /// </summary>
    public static string SaveDateVer
    {
        get { return m_SaveDateVer; }
    }
}
