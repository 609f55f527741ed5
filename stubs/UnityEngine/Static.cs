// Stand-in for the Unity engine: time, screen, input, GUI, physics queries, resources and logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		/// <summary>
		/// This returns the same value as deltaTime, unlike Unity, which smooths it over recent
		/// frames.
		/// </summary>
		public static float smoothDeltaTime { get { return Engine.FrameTime; } }
	}

	public static class Screen
	{
		/// <summary>
		/// This is a fixed 1280 x 720, unlike Unity, which gives the window's real size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { E, N, Escape }
	public enum TouchPhase { Began }
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
	public enum CursorMode { Auto }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }
		public static bool GetMouseButtonDown(int button) { return Engine.buttonsDown.Contains(button); }
		public static bool GetMouseButton(int button) { return Engine.buttonsHeld.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return Engine.buttonsUp.Contains(button); }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
		public static int touchCount { get { return Engine.touch == null ? 0 : 1; } }
		/// <summary>
		/// The index is ignored and there is never more than one touch, whereas Unity throws for an
		/// index outside the current touches.
		/// </summary>
		public static Touch GetTouch(int index) { return Engine.touch.Value; }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static void Quit() { Engine.HasQuit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message.ToString()); }
		public static void LogWarning(object message) { Engine.Print(message.ToString()); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// PATH.txt is a TextAsset; PATH.prefab is a prefab: an optional "tag NAME" line, then one
		// component class name a line.
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Object asset)) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".txt"))
				asset = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
			else if (File.Exists(file + ".prefab"))
			{
				GameObject prefab = new GameObject(Path.GetFileName(path), false);
				foreach (string line in File.ReadAllLines(file + ".prefab").Where(l => l.Trim() != ""))
				{
					if (line.StartsWith("tag ")) prefab.tag = line.Substring(4).Trim();
					else prefab.AddComponent(line.Trim());
				}
				asset = prefab;
			}
			return loaded[path] = asset;
		}
	}

	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Vector2 centre = Engine.Draw(position, "button " + style.name);
			if (Engine.click == null) return false;
			Vector2 min = ToMouse(position.x, position.y + position.height), max = ToMouse(position.x + position.width, position.y);
			Vector2 p = Engine.click.Value;
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw(position, "label " + style.name + " \"" + text.Trim() + "\" alpha " + style.normal.textColor.a.ToString("0.00"));
		}

		// GUI space has its origin top left; mouse coordinates bottom left.
		internal static Vector2 ToMouse(float x, float y)
		{
			Vector2 p = matrix.MultiplyPoint(new Vector2(x, y));
			return new Vector2(p.x, Screen.height - p.y);
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The BoxCollider2D (1 x 1 times the object's scale) that holds the point, the nearest to
		// the camera where several do.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// The direction is ignored, so only colliders holding the origin count. Unity also
			// hits colliders further along the ray.
			Collider2D hit = Engine.Live<BoxCollider2D>()
				.Where(c => Math.Abs(origin.x - c.transform.position.x) <= Math.Abs(c.transform.localScale.x) / 2
					&& Math.Abs(origin.y - c.transform.position.y) <= Math.Abs(c.transform.localScale.y) / 2)
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
			return new RaycastHit2D { collider = hit };
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Rigidbody rigidbody;
	}

	public static class Physics
	{
		// The nearest BoxCollider (1 x 1 x 1 times the object's scale) on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider c in Engine.Live<BoxCollider>())
			{
				float enter = Entry(ray, c.transform.position, c.transform.localScale);
				if (enter < nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, collider = c, rigidbody = c.GetComponent<Rigidbody>() };
				}
			}
			return hitInfo.collider != null;
		}

		// Slab test: the distance along the ray to the box, or MaxValue where it misses.
		static float Entry(Ray ray, Vector3 centre, Vector3 size)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { centre.x, centre.y, centre.z }, h = { Math.Abs(size.x) / 2, Math.Abs(size.y) / 2, Math.Abs(size.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (Math.Abs(o[i] - c[i]) > h[i]) return float.MaxValue;
					continue;
				}
				float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			// A box holding the origin gives 0 and so counts as a hit, unlike Unity, whose
			// Physics.Raycast does not detect colliders the ray starts inside.
			return near <= far ? near : float.MaxValue;
		}
	}
}
