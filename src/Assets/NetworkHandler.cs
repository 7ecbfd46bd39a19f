/*
 * Sends ranking requests to a web service and passes successful replies to callers. The singleton
 * from GetInstance builds a request carrying the device key, then starts a coroutine that shows
 * the busy indicator, serializes the request with cJsonFX into a form field named after the
 * request, posts it to ranking.aspx and waits. The reply is deserialized, and the callback runs
 * only when its Result is REUSLT_SUCCESS; transport errors and parse failures are logged, and the
 * indicator is hidden afterwards.
 */
using UnityEngine;
using System.Collections;
using System;


public class NetworkHandler : MonoBehaviour
{
    /// <summary>
    /// The base URL is read from an environment variable on each access, with a fixed fallback when
    /// it is unset; request paths are appended directly, so it must end with a slash.
    /// </summary>
    static string m_Address { get { return Environment.GetEnvironmentVariable("TANK_RANKING_ADDRESS") ?? "http://203.0.113.8:10004/"; } }
    const int m_DefineDeviceUniqueIdLength = 128;

    static GameObject m_ManagerGameObject = null;
    static NetworkHandler m_Instance = null;

    string m_DeviceUniqueKey = SystemInfo.deviceUniqueIdentifier;

    /// <summary>
    /// Creates the holder GameObject and the component on the first call; later calls return the
    /// same component.
    /// </summary>
    public static NetworkHandler GetInstance()
    {
        if (m_Instance == null)
        {
            if (m_ManagerGameObject == null)
                m_ManagerGameObject = new GameObject("NetworkHandler");

            m_Instance = m_ManagerGameObject.AddComponent<NetworkHandler>();
        }

        return m_Instance;
    }


    /// <summary>
    /// Limits the key to m_DefineDeviceUniqueIdLength characters: a 200-character identifier yields
    /// its first 128, while a 40-character one is returned as cached when the component was
    /// created.
    /// </summary>
    public string DeviceUniqueKey
    {
        get
        {
            if (SystemInfo.deviceUniqueIdentifier.Length >= m_DefineDeviceUniqueIdLength)
                return SystemInfo.deviceUniqueIdentifier.Substring(0, m_DefineDeviceUniqueIdLength);
            else
                return m_DeviceUniqueKey;    
        }
    }


    public void RequestRankingInsert(int _score, Action<ResponseRankingInsert> onFunc = null)
    {
        RequestRankingInsert req = new RequestRankingInsert();
        req.Ukey = DeviceUniqueKey;
        req.Score = _score;

        StartCoroutine(ReqRankingInsertMsg(req, onFunc));
    }


    IEnumerator ReqRankingInsertMsg(RequestRankingInsert _req, Action<ResponseRankingInsert> onFunc = null)
    {
        Manager_EventController.ActiveIndicator(true);

        string RequestData = cJsonFX._Serialize<RequestRankingInsert>(_req);
        Debug.Log(RequestData);
        ResponseRankingInsert res = new ResponseRankingInsert();

        // form파라미터를 통해 접속 
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("ReqRankingInsert", RequestData);

        WWW www = new WWW(m_Address + "ranking.aspx", wwwForm);
        yield return www;

        try
        {
            // A transport error is turned into an exception so it reaches the same catch as a
            // failed parse, and the code after the try still hides the indicator.
            if (www.error != null)
                throw new System.Exception();

            res = cJsonFX._DeSerialize<ResponseRankingInsert>(www.text);
            Debug.Log(www.text);
            
            // The callback is optional and receives the response only on success; any other result
            // is just logged.
            if (res.Result == ResultType.REUSLT_SUCCESS)
            {
                if (onFunc != null)
                    onFunc(res);

                Debug.Log("SUCCESS RequestRankingInsert");
            }
            else
            {
                Debug.Log("Response Fail : " + res.Result);
            }
        }
        catch (Exception e)
        {
            Debug.Log("Response Exception : " + e.Message);
        }


        Manager_EventController.ActiveIndicator(false);

        // Releases the request's resources once its response has been read.
        www.Dispose();
        www = null;
    }


    public void RequestGetMyRanking(Action<ResponseGetMyRanking> onFunc = null)
    {
        RequestGetMyRanking req = new RequestGetMyRanking();
        req.Ukey = DeviceUniqueKey;

        StartCoroutine(ReqGetMyRankingMsg(req, onFunc));
    }


    /// <summary>
    /// Same flow as ReqRankingInsertMsg, using the GetMyRanking request and response types and
    /// their form field name.
    /// </summary>
    IEnumerator ReqGetMyRankingMsg(RequestGetMyRanking _req, Action<ResponseGetMyRanking> onFunc = null)
    {
        Manager_EventController.ActiveIndicator(true);

        string RequestData = cJsonFX._Serialize<RequestGetMyRanking>(_req);
        Debug.Log("ReqGetMyRanking : " + RequestData);
        ResponseGetMyRanking res = new ResponseGetMyRanking();

        // form파라미터를 통해 접속 
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("ReqGetMyRanking", RequestData);

        WWW www = new WWW(m_Address + "ranking.aspx", wwwForm);
        yield return www;

        try
        {
            if (www.error != null)
                throw new System.Exception();

            res = cJsonFX._DeSerialize<ResponseGetMyRanking>(www.text);
            Debug.Log("ResGetMyRanking : " + www.text);

            if (res.Result == ResultType.REUSLT_SUCCESS)
            {
                if (onFunc != null)
                    onFunc(res);

                Debug.Log("SUCCESS RequestRankingInsert");
            }
            else
            {
                Debug.Log("Response Fail : " + res.Result);
            }
            

        }
        catch (Exception e)
        {
            Debug.Log("Response Exception : " + e.Message);
        }


        Manager_EventController.ActiveIndicator(false);

        www.Dispose();
        www = null;
    }
}
/// <summary>
/// Insert request: the device key and the score to record.
/// </summary>
public class RequestRankingInsert
{
    public string Ukey = String.Empty;
    public int Score = 0;
}

/// <summary>
/// Insert reply; Result stays NONE unless the deserialized text sets it.
/// </summary>
public class ResponseRankingInsert
{
    public ResultType Result = ResultType.NONE;
    public int Ranking = 0;
}

public class RequestGetMyRanking
{
    public string Ukey = String.Empty;
}

public class ResponseGetMyRanking
{
    public ResultType Result = ResultType.NONE;
    public int Ranking = 0;
}
