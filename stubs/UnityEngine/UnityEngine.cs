// Stand-in for the Unity engine's UnityEngine assembly, which is not on this machine: only the
// members that the labyrinth scripts and the example host call, as plain code. No physics,
// rendering or sound: the host sends the engine's messages and reads what GUI drew.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object { public string name; }
	public class Material : Object {}
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }
	}
	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour {}
	public class Renderer : Component { public Material material; }
	public class GUIText : Component { public string text; }
	public class Collider : Component {}
	public record Collision (GameObject gameObject);

	public class Transform : Component
	{
		public Vector3 position;
		public void Translate (Vector3 v) { position = new Vector3 (position.x + v.x, position.y + v.y, position.z + v.z); }
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		// Calls the method of that name on each component, private ones included.
		public void SendMessage (string methodName, object value)
		{
			foreach (var c in components) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator * (Vector3 v, float f) { return new Vector3 (v.x * f, v.y * f, v.z * f); }
	}

	public record struct Rect (float x, float y, float width, float height);

	public record struct Color (float r, float g, float b, float a);

	public static class Time { public static float time, deltaTime = 0.02f; }

	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine (message); }
	}

	public static class Application
	{
		public static int loadedLevel;
		// Read by the host: the level to load once the frame is over, and the end of the game.
		public static int? levelToLoad;
		public static bool quitAsked;
		public static void LoadLevel (int index) { levelToLoad = index; }
		public static void Quit () { quitAsked = true; }
	}

	public static class Screen { public static int width = 1024, height = 768; public static bool showCursor = true; }

	public static class Input
	{
		// Set by the host: mouseUp in the frame where the mouse button is released.
		public static Vector3 mousePosition;
		public static bool mouseUp;
	}

	public static class GUI
	{
		public static Color backgroundColor;
		// What the current OnGUI pass drew: each texture's name or label's text, with its rect.
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image) { Label (position, image.name); }
		public static void Label (Rect position, Texture image) { Label (position, image.name); }
		public static void Label (Rect position, string text) { drawn.Add ($"{text} {position.x},{position.y},{position.width},{position.height}"); }

		public static bool Button (Rect position, Texture image)
		{
			Label (position, image.name);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.mouseUp && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}
}
