// Stand-in for the Unity engine: the built-in components the game's scripts use.
namespace UnityEngine
{
	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public float startSize = 1;
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }
	public class Collider2D : Component { }
	public class BoxCollider2D : Collider2D { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool freezeRotation;
		/// <summary>
		/// This stub moves the body at once, unlike Unity, which applies MovePosition in the next
		/// physics step.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// This stub only prints the object's name, unlike Unity, which plays the clip.
		/// </summary>
		public void Play() { Engine.Print("sound: " + gameObject.name + " play"); }
		public void Stop() { Engine.Print("sound: " + gameObject.name + " stop"); }
	}

	// Orthographic, as the game's camera: orthographicSize world units from the centre to the top
	// of the screen, looking along +z.
	public class Camera : Component
	{
		public float fieldOfView = 60;
		internal float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject o = Engine.objects.Find(g => !g.destroyed && g.tag == "MainCamera");
				return o == null ? null : o.camera;
			}
		}

		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
		}

		internal Vector2 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector2(Screen.width / 2f + (p.x - c.x) * PixelsPerUnit, Screen.height / 2f + (p.y - c.y) * PixelsPerUnit);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
		}
	}
}
