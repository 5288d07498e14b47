// Stand-in for the Unity engine: time, input, screen, levels, saved prefs and the player loop's frame step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	/// <summary>Set by the host: the device's tilt, the mouse's screen point and its held button.</summary>
	public static class Input
	{
		public static Vector3 acceleration, mousePosition;
		public static bool mouseButton;

		public static bool GetMouseButton(int button) => mouseButton;
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		/// <summary>The host's builder for each level; done is set once the game quits.</summary>
		public static Action[] levels;
		public static int loadedLevel;
		public static bool done;
		internal static int pending = -1;

		public static void LoadLevel(int index) { pending = index; }

		public static void Quit()
		{
			Console.WriteLine("quit");
			done = true;
		}

		/// <summary>The device's URL handler is the host's: this prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	/// <summary>Values live as key=value lines in a small text file, so they outlast a launch.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
			return values;
		}
	}

	/// <summary>One frame at a time, as the host asks.</summary>
	public static class PlayerLoop
	{
		internal class Invoke
		{
			public MonoBehaviour target;
			public string methodName;
			public float due, rate;
		}

		internal static List<Invoke> invokes = new List<Invoke>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start", null);
			}
			Triggers();
			foreach (GameObject g in GameObject.live.ToArray())
				g.SendMessage("Update");
			foreach (Invoke i in invokes.Where(i => Time.time >= i.due).ToArray())
			{
				i.due += i.rate;
				i.target.Send(i.methodName, null);
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				GUI.changed = false;
				b.Send("OnGUI", null);
			}
			GUI.presses.Clear();
			GUI.typed = null;
			if (Application.pending >= 0)
				Load();
		}

		static IEnumerable<MonoBehaviour> Behaviours() => GameObject.live.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>());

		/// <summary>Sends OnTriggerEnter to both objects of each pair of boxes that began to overlap.</summary>
		static void Triggers()
		{
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Collider[] all = GameObject.live.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToArray();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if (Overlap(all[i], all[j]) && now.Add((all[i], all[j])) && !touching.Contains((all[i], all[j])))
					{
						all[i].gameObject.SendMessage("OnTriggerEnter", all[j]);
						all[j].gameObject.SendMessage("OnTriggerEnter", all[i]);
					}
			touching = now;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y
				&& Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
		}

		/// <summary>Clears the scene, builds the pending level and sends Awake to all its objects.</summary>
		static void Load()
		{
			int level = Application.pending;
			Application.pending = -1;
			GameObject.live.Clear();
			invokes.Clear();
			Application.levels[level]();
			foreach (GameObject g in GameObject.live.ToArray())
				g.SendMessage("Awake");
			Application.loadedLevel = level;
			Console.WriteLine("scene " + level);
		}
	}
}
