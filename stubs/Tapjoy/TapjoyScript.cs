// Stand-in for the Tapjoy offer-wall SDK and the game's Tapjoy wrapper: no content is ever ready.
public class TJPlacement
{
	public bool IsContentReady() { return false; }
	public void ShowContent() { }
}

public static class TapjoyScript
{
	public static TJPlacement directPlayPlacement = new TJPlacement();
	public static void UpdateLevel(int level) { }
}
