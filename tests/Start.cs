// Shared start-up for the tests that run the game: a fresh PlayerPrefs folder, the scene, the first frames; a restart as a new process would do it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Start
{
	public static string NewPrefsFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "tank-prefs-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	// Starts the game on the save in `prefs` and runs the title and menu for `seconds`.
	public static void Game(string prefs, float seconds = 2f)
	{
		Environment.SetEnvironmentVariable("TANK_PREFS_DIR", prefs);
		// An address a test has already set is kept; otherwise a fixed local address is used.
		Environment.SetEnvironmentVariable("TANK_RANKING_ADDRESS", Environment.GetEnvironmentVariable("TANK_RANKING_ADDRESS") ?? "http://127.0.0.1:9/");
		Engine.Reset();
		// The fixed seed makes spawns and rolls repeat between runs.
		UnityEngine.Random.InitState(1);
		ClearGameStatics();
		Scene.Build();
		Engine.Run(seconds);
	}

	public static string Label(string name)
	{
		GameObject go = GameObject.Find(name);
		return go == null ? null : go.GetComponent<UILabel>().text;
	}

	// A new process starts with the game's static pool lists and object references empty.
	static void ClearGameStatics()
	{
		// Every writable static field of a List<Objects> or Unity object type in the game assembly
		// is nulled. Open generic types are skipped because their statics cannot be set.
		foreach (FieldInfo f in typeof(Manager_Instance).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsInitOnly && !f.IsLiteral && (f.FieldType == typeof(List<Objects>) || typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))))
			f.SetValue(null, null);
	}
}
