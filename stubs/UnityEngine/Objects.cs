// Stand-in for the Unity engine: scene objects, their components, and messages sent to them by method name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a GameObject with its components' field values into the scene at the given pose,
		/// and sends it Awake at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject o = (GameObject)original, clone = new GameObject(o.name) { tag = o.tag };
			foreach (Component c in o.components.Where(c => !(c is Transform)))
				clone.Add(c.Copy());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.SendMessage("Awake");
			return clone;
		}

		public static void Destroy(Object obj)
		{
			GameObject.live.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> live = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>A new object joins the scene at once, as in the engine.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public static GameObject Find(string name) => live.Find(g => g.name == name);

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				c.Send(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => gameObject.guiText;

		internal Component Copy() => (Component)MemberwiseClone();

		/// <summary>Calls the method of that name, if any; an object out of the scene gets nothing.</summary>
		internal void Send(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null && GameObject.live.Contains(gameObject))
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Invoke { target = this, methodName = methodName, due = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			System.Console.WriteLine("sound " + clip.name);
		}
	}

	/// <summary>A box of this size around the object's position; see PlayerLoop for its triggers.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUISkin : Object { }

	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main => GameObject.live.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Perspective with no rotation: z is the depth in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = 2 * p.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360), w = h * Screen.width / Screen.height;
			return transform.position + new Vector3((p.x / Screen.width - 0.5f) * w, (p.y / Screen.height - 0.5f) * h, p.z);
		}
	}
}
