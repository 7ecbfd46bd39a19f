// Stand-in for the native share plug-in: the shared text is written to the log.
using UnityEngine;

public static class SPShareUtility
{
	public static void ShareMedia(string text, string media) { Debug.Log("Share: " + text); }
}
