// Stand-in for NGUI's widgets: UIWidget, UILabel, UISprite, UIProgressBar, UISlider, UIPanel, UIPopupList.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds NGUI widget values without drawing; UIProgressBar keeps a clamped value but has no
/// onChange to fire, unlike NGUI.
/// </summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UIProgressBar : MonoBehaviour
{
	public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
	float current = 1f;
}

public class UISlider : UIProgressBar { }

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
	public float alpha = 1f;
	public int depth;
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selection;

	// Choosing a different item fires onChange with `current` set to this list.
	public string value
	{
		get { return selection; }
		set
		{
			if (selection == value) return;
			selection = value;
			UIPopupList before = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = before;
		}
	}
}
