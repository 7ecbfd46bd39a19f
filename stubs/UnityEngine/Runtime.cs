// Stand-in for Unity's runtime services: Time, Input, Screen, Application, SystemInfo, Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal const float frame = 0.02f;
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		/// <summary>
		/// A frame here is always a fixed 0.02 s scaled by timeScale, while Unity measures each
		/// real frame.
		/// </summary>
		public static float deltaTime { get { return frame * timeScale; } }
		public static float unscaledDeltaTime { get { return frame; } }
		internal static void Advance() { frameCount++; time += deltaTime; }
		internal static void Reset() { timeScale = 1f; time = 0f; frameCount = 0; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static bool held, wasHeld, press, release;
		static KeyCode key, keyDown;
		public static Vector3 mousePosition { get; private set; }

		// The host's touch and keys: they take effect on the next frame.
		public static void Press(Vector3 screenPos) { mousePosition = screenPos; press = true; }
		public static void Move(Vector3 screenPos) { mousePosition = screenPos; }
		public static void Release() { release = true; }
		public static void PressKey(KeyCode k) { key = k; }

		internal static void Frame()
		{
			wasHeld = held;
			if (press) { held = true; press = false; }
			else if (release) { held = false; release = false; }
			keyDown = key; key = KeyCode.None;
		}

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKeyDown(KeyCode k) { return k == keyDown; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		internal static void Reset() { width = 1280; height = 720; }
		static Screen() { Reset(); }
	}

	public static class Application
	{
		/// <summary>
		/// Never read here: frames advance only when Engine.Step is called.
		/// </summary>
		public static int targetFrameRate = 50;
		public static bool isQuitting { get; private set; }
		public static void Quit() { isQuitting = true; Engine.Quit(); }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
		public static void LogException(Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}
}
