// Ranking: a lost battle's best score reaches the ranking server stand-in and its answer lands in Ranking; with the server stopped the game logs it and goes on.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class RankingTests
{
	static void WaitFor(Func<bool> done)
	{
		// Polls up to 500 times, sleeping 20 ms each, so about 10 s of real time; it steps the
		// engine so the game sees the response.
		for (int i = 0; i < 500 && !done(); i++) { Thread.Sleep(20); Engine.Step(); }
	}

	[Fact]
	public void ALostBattlesBestScoreIsRankedAgainstAnotherDeviceAndAStoppedServerIsLogged()
	{
		// Port 0 lets the system pick a free port, which is released before the ranking server
		// binds it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		HttpListener server = RankingServer.Start(port);
		string address = "http://127.0.0.1:" + port + "/";
		// This is set before Start.Game, which keeps an address that is already set.
		Environment.SetEnvironmentVariable("TANK_RANKING_ADDRESS", address);
		TextWriter before = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			string prefs = Start.NewPrefsFolder();
			Start.Game(prefs);
			Manager_PlayerPrefs.Instance.IsPrologWatch = true;
			Manager_PlayerPrefs.Instance.IsBossProlog = true;
			GameObject.Find("PlayButton").SendMessage("OnClick");
			// Up to 300 simulated seconds are allowed for the tank to lose and the game board to
			// appear.
			for (int i = 0; i < 300 && GameObject.Find("GameBoardPanel") == null; i++) Engine.Run(1f);
			WaitFor(() => Manager_PlayerPrefs.Instance.Ranking != 0);
			int best = Manager_PlayerPrefs.Instance.BastGameScore;
			// On a fresh server the only score ranks first.
			Assert.Equal(1, Manager_PlayerPrefs.Instance.Ranking);

			// Another device one point better: it ranks first, and the game's next start hears it is second.
			WWWForm form = new WWWForm();
			form.AddField("ReqRankingInsert", "{\"Ukey\":\"other\",\"Score\":" + (best + 1) + "}");
			WWW other = new WWW(address + "ranking.aspx", form);
			WaitFor(() => other.isDone);
			Assert.Contains("\"Ranking\":1", other.text);
			Engine.Quit();
			Start.Game(prefs);
			WaitFor(() => Manager_PlayerPrefs.Instance.Ranking != 0);
			Assert.Equal(2, Manager_PlayerPrefs.Instance.Ranking);

			server.Stop();
			Engine.Quit();
			// The log is cleared so that only the third start's output is checked.
			log.GetStringBuilder().Clear();
			Start.Game(prefs);
			WaitFor(() => log.ToString().Contains("Response Exception"));
			Engine.Run(1f);
			Assert.Contains("Response Exception", log.ToString());
			// A failed request must not leave the indicator open, and the best score still comes
			// from the save.
			Assert.Null(GameObject.Find("IndicatorPanel"));
			Assert.Equal(best.ToString(), Start.Label("BestScoreLabel"));
		}
		finally
		{
			Console.SetOut(before);
			server.Close();
		}
	}
}
