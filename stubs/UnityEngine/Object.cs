// Stand-in for the Unity engine: objects, game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		// A destroyed object compares equal to null, as in Unity.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object o)
		{
			if (o) Engine.destroyQueue.Add(o);
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject;
			// Only a GameObject is accepted, and any other Object throws here. Unity also clones
			// from a component and returns the copy's matching component.
			if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			// The copy gets fresh components of the same types, with default field values, a
			// transform at the origin and no children. Unity copies field values, the transform
			// and the whole hierarchy.
			foreach (Component c in source.components) copy.AddComponent(c.GetType());
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.objects.Where(o => !o.destroyed).SelectMany(o => o.components)
				.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		readonly bool inScene;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { gameObject = this };
			if (inScene) Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.FirstOrDefault(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			return type == null ? null : AddComponent(type);
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			// Unity's serializer never leaves a public GUIStyle null.
			foreach (FieldInfo f in type.GetFields())
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle { name = f.Name });
			components.Add(c);
			if (inScene && c is MonoBehaviour b)
			{
				Engine.behaviours.Add(b);
				Engine.Call(b, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.FirstOrDefault(c => c is T && !c.destroyed);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && !o.destroyed && !Engine.destroyQueue.Contains(o));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Camera camera { get { return gameObject.camera; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public enum Space { World, Self }

	// Positions and scales are the world's: a parent only groups its children.
	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
		{
			Vector3 step = new Vector3(x, y, z);
			position = position + (relativeTo == Space.Self ? rotation * step : step);
		}

		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(x, y, z) : Quaternion.Euler(x, y, z) * rotation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine, null); }

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in Engine.routines.Where(r => r.owner == this && r.methodName == methodName)) r.stopped = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Engine.Routine r in Engine.routines.Where(r => r.owner == this)) r.stopped = true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
