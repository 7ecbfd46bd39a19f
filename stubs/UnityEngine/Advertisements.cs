// Stand-in for the Unity Ads SDK: no video is ever ready.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool UnityDeveloperInternalTestMode;
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return false; }
		public static void Show(string zoneId) { }
	}
}
