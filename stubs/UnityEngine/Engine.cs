// Stand-in for the Unity engine: the scene and its frame loop. Engine is not Unity's: it is the
// part a host program or a test drives (reset, frames, clicks, keys, the screen listing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1 / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<string> drawn = new List<string>();
		static float time;
		static int frame;

		internal static Vector3 mouse;
		internal static HashSet<int> buttonsDown = new HashSet<int>(), buttonsHeld = new HashSet<int>(), buttonsUp = new HashSet<int>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch? touch;
		internal static Vector2? click;

		public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;
		public static bool HasQuit;
		// Every line printed (logs and sounds), for tests to read.
		public static readonly List<string> Printed = new List<string>();

		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string methodName;
			public float resumeAt;
			public int steppedInFrame;
			public bool stopped;
		}

		// A fresh scene holding only the main camera.
		public static void Reset()
		{
			objects.Clear(); behaviours.Clear(); routines.Clear(); destroyQueue.Clear(); drawn.Clear(); Printed.Clear();
			time = 0; frame = 0; mouse = Vector3.zero; HasQuit = false; Platform = RuntimePlatform.LinuxPlayer;
			ClearInput();
			buttonsHeld.Clear();
			GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
			cam.AddComponent<Camera>();
			cam.transform.position = new Vector3(0, 0, -10);
		}

		internal static void Print(string line)
		{
			Printed.Add(line);
			Console.WriteLine(line);
		}

		// One frame: pending Starts, Updates, coroutines, Starts of what they added, OnGUI, then the
		// frame's destroys.
		public static void Frame()
		{
			frame++;
			StartFresh();
			foreach (MonoBehaviour b in behaviours.ToList()) if (b.started && !b.destroyed) Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (!r.stopped && !r.owner.destroyed && r.steppedInFrame != frame && time >= r.resumeAt - 1e-4f) Step(r);
			StartFresh();
			drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			foreach (MonoBehaviour b in behaviours.ToList()) if (b.started && !b.destroyed) Call(b, "OnGUI");
			foreach (Object o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();
			routines.RemoveAll(r => r.stopped || r.owner.destroyed);
			ClearInput();
			time += FrameTime;
		}

		static void StartFresh()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = behaviours.Where(b => !b.started && !b.destroyed).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh) { b.started = true; Call(b, "Start"); }
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
		}

		// A press and let go of a mouse button at a point, in one frame; on Android and iOS a left
		// click arrives as one touch instead.
		public static void Click(int button, float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			if (button == 0) click = new Vector2(x, y);
			if (button == 0 && (Platform == RuntimePlatform.Android || Platform == RuntimePlatform.IPhonePlayer))
				touch = new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) };
			else
			{
				buttonsDown.Add(button); buttonsHeld.Add(button); buttonsUp.Add(button);
			}
			Frame();
			buttonsHeld.Remove(button);
		}

		public static void Press(float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			buttonsDown.Add(0); buttonsHeld.Add(0);
			Frame();
		}

		public static void Release(float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			click = new Vector2(x, y);
			buttonsUp.Add(0); buttonsHeld.Remove(0);
			Frame();
		}

		public static void Move(float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			Frame();
		}

		public static void Keys(params KeyCode[] held)
		{
			keys.UnionWith(held);
			Frame();
		}

		// The last frame's GUI buttons and labels, then each live object with an enabled Renderer;
		// each with its centre in mouse coordinates.
		public static List<string> Listing()
		{
			List<string> lines = new List<string>(drawn);
			Camera cam = Camera.main;
			foreach (Renderer r in Live<Renderer>().Where(r => r.enabled))
			{
				Vector2 p = cam.WorldToScreenPoint(r.transform.position);
				lines.Add("object " + r.gameObject.name + " tag " + r.gameObject.tag + " at " + Math.Round(p.x) + " " + Math.Round(p.y));
			}
			return lines;
		}

		internal static Vector2 Draw(Rect r, string what)
		{
			Vector2 centre = GUI.ToMouse(r.x + r.width / 2, r.y + r.height / 2);
			drawn.Add(what + " at " + Math.Round(centre.x) + " " + Math.Round(centre.y));
			return centre;
		}

		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return objects.Where(o => !o.destroyed).SelectMany(o => o.components).OfType<T>().Where(c => !c.destroyed).ToList();
		}

		static void ClearInput()
		{
			buttonsDown.Clear(); buttonsUp.Clear(); keys.Clear(); touch = null; click = null;
		}

		// Calls a method by name, whatever its access, the most derived declaration first. As in
		// Unity, a script's exception is logged and the frame goes on.
		internal static object Call(object target, string method)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m == null) continue;
				try { return m.Invoke(target, null); }
				catch (TargetInvocationException e) { Print(e.InnerException.ToString()); return null; }
			}
			return null;
		}

		// Runs at once up to its first yield, as in Unity.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body, string methodName)
		{
			if (body == null) return;
			Routine r = new Routine { owner = owner, body = body, methodName = methodName };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			r.steppedInFrame = frame;
			try
			{
				if (!r.body.MoveNext()) { r.stopped = true; return; }
			}
			catch (Exception e) { Print(e.ToString()); r.stopped = true; return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = time + (wait == null ? 0 : wait.seconds);
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
				g.transform.parent = null;
				objects.Remove(g);
				behaviours.RemoveAll(b => b.gameObject == g);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
			}
		}
	}
}
