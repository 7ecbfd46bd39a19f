// Stand-in for the Google Play Games plug-in: activation does nothing, sign-in goes through Social (never signed in).
namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder { public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); } }
	}
}

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void InitializeInstance(GooglePlayGames.BasicApi.PlayGamesClientConfiguration config) { }
		public static void Activate() { }
	}
}
