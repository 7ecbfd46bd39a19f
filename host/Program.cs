// The start: plays Unity's part (scene load, frame loop, touches and keys) and reads typed commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly Dictionary<UILabel, string> shown = new Dictionary<UILabel, string>();

	public static void Main()
	{
		Environment.SetEnvironmentVariable("TANK_RANKING_ADDRESS", Environment.GetEnvironmentVariable("TANK_RANKING_ADDRESS") ?? "http://127.0.0.1:10004/");
		Scene.Build();
		Engine.Run(3f);
		PrintLabels();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			if (words[0].Length == 0 || words[0].StartsWith("#")) continue;
			string arg = words.Length > 1 ? words[1].Trim() : "";
			if (words[0] == "quit") { Application.Quit(); return; }
			if (!Command(words[0], arg)) Console.WriteLine("? " + line);
			PrintLabels();
			if (Application.isQuitting) return;
		}
	}

	// One typed command; false when it is not understood or its object is not there.
	public static bool Command(string verb, string arg)
	{
		switch (verb)
		{
			case "touch":
				GameObject button = Find(arg);
				if (button == null) return false;
				button.SendMessage("OnClick");
				Engine.Run(0.2f);   // a finger's pace: the game ignores a click within 0.15 s of the last
				return true;
			case "tap":
				GameObject target = GameObject.Find(arg);
				if (target == null || Camera.main == null) return false;
				Input.Press(Camera.main.WorldToScreenPoint(target.transform.position));
				Engine.Step();
				Input.Release();
				Engine.Step();
				return true;
			case "swipe":
				float dx;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out dx)) return false;
				Vector3 from = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
				Input.Press(from);
				Engine.Step();
				for (int i = 1; i <= 10; i++) { Input.Move(from + new Vector3(dx * i / 10f, 0f, 0f)); Engine.Step(); }
				Input.Release();
				Engine.Step();
				return true;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(arg, out key)) return false;
				Input.PressKey(key);
				Engine.Step();
				return true;
			case "select":
				string[] pick = arg.Split(new[] { ' ' }, 2);
				GameObject listObject = GameObject.Find(pick[0]);
				UIPopupList list = listObject == null ? null : listObject.GetComponent<UIPopupList>();
				if (list == null || pick.Length < 2 || !list.items.Contains(pick[1].Trim())) return false;
				list.value = pick[1].Trim();   // NGUI fires onChange when the choice changes
				Engine.Step();
				return true;
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return false;
				Engine.Run(seconds);
				return true;
		}
		return false;
	}

	// The active object NAME; "NAME N" is the Nth active object of that name, for a list whose rows share their names.
	static GameObject Find(string arg)
	{
		int space = arg.LastIndexOf(' '), n;
		if (space < 0 || !int.TryParse(arg.Substring(space + 1), out n)) return GameObject.Find(arg);
		return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name == arg.Substring(0, space)).Skip(n - 1).FirstOrDefault();
	}

	// The labels on screen whose text changed since the last look, as "NAME: text".
	public static void PrintLabels()
	{
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
		{
			string before;
			if ((shown.TryGetValue(label, out before) ? before : "") == label.text) continue;
			shown[label] = label.text;
			Console.WriteLine(label.name + ": " + label.text);
		}
	}
}
