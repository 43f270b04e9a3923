using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a scene file holds, made in code: objects under their parents, UI objects with a
/// RectTransform, Buttons with their click listeners, Texts with their text.
/// </summary>
public static class Build
{
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		return g;
	}

	public static GameObject Ui(string name, GameObject parent, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<RectTransform>();
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		return g;
	}

	public static GameObject Button(string name, GameObject parent, Action click = null, bool active = true)
	{
		GameObject g = Ui(name, parent, active);
		Button button = g.AddComponent<Button>();
		if (click != null)
		{
			button.onClick.AddListener(click);
		}
		return g;
	}

	public static Text Text(string name, GameObject parent, string text = "")
	{
		Text t = Ui(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}
}
