// Stand-in for the game's ranking server (ranking.aspx): keeps each device key's best score and answers its ranking among all keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class RankingServer
{
	class Request { public string Ukey { get; set; } public int Score { get; set; } }

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 10004);
		Thread.Sleep(Timeout.Infinite);
	}

	// Listens on 127.0.0.1:port until the returned listener is stopped.
	public static HttpListener Start(int port)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("Ranking server on http://127.0.0.1:" + port + "/ranking.aspx");
		Dictionary<string, int> best = new Dictionary<string, int>();
		Task.Run(() => { while (listener.IsListening) Answer(listener.GetContext(), best); });
		return listener;
	}

	// ReqRankingInsert {Ukey, Score} keeps the key's best score; ReqGetMyRanking {Ukey} only asks. Both answer {Result, Ranking}, 0 for a key without a score.
	static void Answer(HttpListenerContext context, Dictionary<string, int> best)
	{
		var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
		string insert = form["ReqRankingInsert"], json = insert ?? form["ReqGetMyRanking"];
		if (context.Request.Url.AbsolutePath != "/ranking.aspx" || json == null) { context.Response.StatusCode = 404; context.Response.Close(); return; }
		Request req = JsonSerializer.Deserialize<Request>(json);
		if (insert != null && (!best.ContainsKey(req.Ukey) || best[req.Ukey] < req.Score)) best[req.Ukey] = req.Score;
		int ranking = best.ContainsKey(req.Ukey) ? best.Values.Count(s => s > best[req.Ukey]) + 1 : 0;
		Console.WriteLine((insert != null ? "insert " : "ask ") + json + " -> ranking " + ranking);
		context.Response.ContentType = "application/json";
		context.Response.Close(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { Result = 1, Ranking = ranking })), false);
	}
}
