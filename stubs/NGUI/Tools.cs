// Stand-in for NGUI's EventDelegate, TweenPosition, UIButtonActivate, NGUITools and Localization.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
	readonly Callback callback;
	public EventDelegate(Callback callback) { this.callback = callback; }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate d = new EventDelegate(callback);
		list.Add(d);
		return d;
	}
	public static void Execute(List<EventDelegate> list) { foreach (EventDelegate d in list.ToArray()) d.callback(); }
}

// Moves localPosition to `to` over `duration` seconds of real time, as NGUI's tweens ignore the time scale.
public class TweenPosition : MonoBehaviour
{
	public Vector3 from, to;
	public float duration;
	float elapsed;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.enabled = true;
		if (duration <= 0f) { go.transform.localPosition = pos; tween.enabled = false; }
		return tween;
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		transform.localPosition = Vector3.Lerp(from, to, elapsed / duration);
		if (elapsed >= duration) enabled = false;
	}
}

// The editor's wiring of a button: a click shows (state true) or hides its target.
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick() { if (target != null) target.SetActive(state); }
}

public static class NGUITools
{
	// The active camera that draws this layer: one on that layer, else the main camera.
	public static Camera FindCameraForLayer(int layer)
	{
		Camera main = Camera.main;
		foreach (Camera c in UnityEngine.Object.FindObjectsOfType<Camera>()) if (c.gameObject.layer == layer) return c;
		return main;
	}
}

public static class Localization
{
	static string[] languages;

	// The language columns of Resources/Localization.csv (after the key column).
	public static string[] knownLanguages
	{
		get
		{
			if (languages == null)
			{
				TextAsset table = Resources.Load<TextAsset>("Localization");
				languages = table == null ? new string[0] : table.text.Split('\n')[0].Trim().Split(',').Skip(1).ToArray();
			}
			return languages;
		}
	}

	public static string language
	{
		get { return PlayerPrefs.GetString("Language", knownLanguages.FirstOrDefault()); }
		set { if (knownLanguages.Contains(value)) PlayerPrefs.SetString("Language", value); }
	}
}
