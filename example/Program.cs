// The example plays the host's part for the stand-in engine: it builds the four levels and turns
// commands typed one a line into mouse, tilt and on-screen button input, a frame at a time.
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Z is the default depth of Place; Frame is the seconds per frame, before timeScale scales
	/// them.
	/// </summary>
	const float Z = -45.26f, Frame = 0.02f;
	/// <summary>
	/// The object that hover last entered. It gets OnMouseExit on the next hover and OnMouseUp on
	/// click, and it gets nothing once a level load has left it out of the scene.
	/// </summary>
	static GameObject hovered;

	public static void Main()
	{
		Start();
		string line;
		while (!Application.done && (line = System.Console.ReadLine()) != null)
			Command(line);
	}

	public static void Start()
	{
		// The array index is the level number, so LoadLevel(1) builds ClassicRound and
		// LoadLevel(3) builds Settings.
		Application.levels = new System.Action[] { Menu, ClassicRound, Round, Settings };
		Application.LoadLevel(0);
		// LoadLevel only marks the level as pending; this zero-length frame builds the menu at its
		// end.
		PlayerLoop.Step(0);
	}

	/// <summary>Every command but look runs at least one frame.</summary>
	public static void Command(string line)
	{
		// Only the first space splits, so "press Play Again" gives the argument "Play Again". A
		// line of just "type " trims to "type" with an empty argument.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "hover":
				// This is checked before OnMouseExit, so a name that is not in the scene leaves
				// the hovered object as it was and runs no frame.
				if (GameObject.Find(arg) == null)
				{
					System.Console.WriteLine("no object named " + arg);
					return;
				}
				hovered?.SendMessage("OnMouseExit");
				hovered = GameObject.Find(arg);
				hovered.SendMessage("OnMouseEnter");
				break;
			case "click": hovered?.SendMessage("OnMouseUp"); break;
			case "drag":
				string[] point = arg.Split(' ');
				// Both numbers are needed. The button stays held and the point stays put until
				// release.
				Input.mousePosition = new Vector3(Number(point[0]), Number(point[1]), 0);
				Input.mouseButton = true;
				break;
			case "release": Input.mouseButton = false; break;
			case "tilt": Input.acceleration = new Vector3(Number(arg), 0, 0); break;
			case "press": GUI.presses.Add(arg); break;
			case "type": GUI.typed = arg; break;
			case "wait":
				// Counting from 1 leaves the last frame to the Step below. "wait 0.1" rounds to 5
				// frames, 4 here and 1 there, and "wait 0" still runs that one.
				for (int i = 1; i < System.Math.Round(Number(arg) / Frame); i++)
					PlayerLoop.Step(Frame);
				break;
			case "look": Look(); return;
			default:
				System.Console.WriteLine("unknown command: " + line);
				return;
		}
		PlayerLoop.Step(Frame);
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Look()
	{
		System.Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
		foreach (GameObject g in GameObject.live)
		{
			string s = "  " + g.name + " " + g.transform.position;
			if (g.renderer != null)
				s += " " + g.renderer.material.color + " offset " + g.renderer.material.GetTextureOffset("_MainTex");
			if (g.guiText != null)
				s += " text \"" + g.guiText.text + "\"";
			System.Console.WriteLine(s);
		}
		// drawn holds the controls of the last frame's OnGUI pass, since each step clears it just
		// before that pass.
		System.Console.WriteLine("gui: " + string.Join(" | ", GUI.drawn));
	}

	static void Menu()
	{
		Button<Play>("Play");
		Button<Setting>("Setting");
		Button<StoreLink>("Store");
		Button<GameStoreLink>("Rate");
		Button<Exit>("Exit").isQuitButton = true;
	}

	static void ClassicRound()
	{
		Field();
		Fall fall = Place("Spawner", 2, 8).AddComponent<Fall>();
		fall.Apple = Fruit("Apple");
		fall.Orange = Fruit("Orange");
		fall.AppleStartTime = 1;
		fall.AppleLoopTime = 2;
		fall.OrangeStartTime = 6;
		fall.OrangeLoopTime = 6;
		frequency dropper = Place("Dropper", -2, 8).AddComponent<frequency>();
		dropper.enemyLaser = Fruit("Strawberry");
		dropper.fireFreq = 3;
		GameObject basket = Basket();
		basket.AddComponent<MouseFollower>();
		basket.AddComponent<AccelerometerMover>();
		basket.AddComponent<PositionClamp>();
		Score score = basket.AddComponent<Score>();
		score.AppleSound = Clip("apple");
		score.OrangeSound = Clip("orange");
		Ground();
		new GameObject("Score Text").AddComponent<GUIText>().text = "0";
		new GameObject("Warning Text").AddComponent<GUIText>();
		new GameObject("Restart").AddComponent<Restart>();
		Button<Exit>("Back");
	}

	static void Round()
	{
		Field();
		FruitSpawner spawner = new GameObject("Spawner").AddComponent<FruitSpawner>();
		spawner.Apple = Fruit("Apple");
		spawner.Orange = Fruit("Orange");
		spawner.Strawberry = Fruit("Strawberry");
		spawner.AppleStartTime = 1;
		spawner.AppleLoopTime = 2;
		spawner.StrawberryStartTime = 2;
		spawner.StrawberryLoopTime = 4;
		spawner.OrangeStartTime = 5;
		spawner.OrangeLoopTime = 6;
		GameObject basket = Basket();
		basket.AddComponent<PlayerControle>();
		basket.AddComponent<PositionClamp>();
		Submit submit = basket.AddComponent<Submit>();
		submit.HitSound = Clip("hit");
		submit.WinSound = Clip("win");
		submit.LooseSound = Clip("lose");
		Ground();
		Button<Pause>("Pause");
	}

	static void Settings()
	{
		Button<Swipe>("Swipe");
		Button<Shake>("Shake");
	}

	/// <summary>The camera sits 13 in front of the fruit plane, the depth that the steering scripts use.</summary>
	static void Field()
	{
		Place("Main Camera", 0, 1, -58.26f).AddComponent<Camera>();
		GameObject background = new GameObject("Background");
		background.AddComponent<Renderer>();
		background.AddComponent<TextureScroller>().scrolSpeed = 0.1f;
	}

	static GameObject Basket()
	{
		GameObject basket = Place("Basket", 0, 0.5f);
		// A 0.5 fruit box overlaps this one when the centres are less than 1 apart in x and 0.5 in
		// y.
		basket.AddComponent<Collider>().size = new Vector3(1.5f, 0.5f, 1);
		basket.AddComponent<AudioSource>();
		return basket;
	}

	static void Ground()
	{
		GameObject ground = Place("Ground", 0, -1);
		// A fruit box meets this one while its centre is within 10.25 of x 0 and between y -1.75
		// and -0.25.
		ground.AddComponent<Collider>().size = new Vector3(20, 1, 1);
		ground.AddComponent<Ground>();
	}

	/// <summary>A prefab: kept out of the scene until a script clones it.</summary>
	static GameObject Fruit(string name)
	{
		GameObject fruit = new GameObject(name) { tag = name };
		fruit.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		fruit.AddComponent<DescendMover>().speed = 3;
		// Destroy only drops it from the live list, so it gets no Start, Update or trigger
		// messages, yet Instantiate can still copy its components.
		Object.Destroy(fruit);
		return fruit;
	}

	static T Button<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject button = new GameObject(name);
		button.AddComponent<Renderer>();
		button.AddComponent<AudioSource>();
		T script = button.AddComponent<T>();
		// T must have a public field named click that takes an AudioClip, because it is found by
		// name through reflection.
		typeof(T).GetField("click").SetValue(script, Clip("click"));
		return script;
	}

	static GameObject Place(string name, float x, float y, float z = Z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };
}
