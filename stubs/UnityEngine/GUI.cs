// Stand-in for the Unity engine: the immediate-mode GUI. There is no renderer: each control records its
// text as drawn this frame, and a press or typed text that the host queued comes back once.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUILayoutOption { }

	public enum EventType { Repaint }

	// The one OnGUI pass a frame that the stand-in runs is the repaint pass.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUI
	{
		public static bool enabled = true, changed;
		public static GUISkin skin;
		public static Color contentColor = Color.white;
		public static List<string> drawn = new List<string>(), presses = new List<string>();
		public static string typed;

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			if (!presses.Remove(text.Trim()))
				return false;
			return changed = true;
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(new Rect(), text);

		public static string TextArea(string text, params GUILayoutOption[] options)
		{
			if (GUI.typed != null)
			{
				text = GUI.typed;
				GUI.typed = null;
				GUI.changed = true;
			}
			GUI.drawn.Add("[" + text + "]");
			return text;
		}

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }
	}
}
