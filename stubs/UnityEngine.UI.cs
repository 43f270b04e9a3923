// Stand-in for Unity's UI module (UnityEngine.UI) and for the UnityEngine.SceneManagement
// namespace, part of the engine stand-in: a Button holds its click listeners and whether it can
// be clicked, a Text holds its text. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call)
			{
				listeners.Add(call);
			}

			public void Invoke()
			{
				foreach (Action call in listeners)
				{
					call();
				}
			}
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
}
