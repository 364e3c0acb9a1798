// Stand-in for the Unity engine: cameras, raycasts, colliders, bodies, sound and text, with only
// the members that the game's scripts call. Physics and rendering are not simulated.
namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera looking along +z: a screen point maps to world x and y around it.
	/// </summary>
	public class Camera : Component
	{
		public Camera()
		{
			orthographicSize = 5f;
		}

		public float orthographicSize { get; set; }

		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject obj in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera camera = obj.GetComponent<Camera>();
					if (camera)
						return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 at = transform.position;
			Vector3 origin = new Vector3(at.x + (position.x / Screen.width * 2f - 1f) * halfWidth, at.y + (position.y / Screen.height * 2f - 1f) * orthographicSize, at.z);
			return new Ray(origin);
		}

		/// <summary>
		/// Where a world point shows on the screen, so that a host can click it.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 at = transform.position;
			return new Vector3(((position.x - at.x) / halfWidth + 1f) / 2f * Screen.width, ((position.y - at.y) / orthographicSize + 1f) / 2f * Screen.height, position.z - at.z);
		}
	}

	/// <summary>
	/// Always along +z, the way the cameras look.
	/// </summary>
	public struct Ray
	{
		public Ray(Vector3 origin)
		{
			this.origin = origin;
		}

		public Vector3 origin { get; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	/// <summary>
	/// A box: the object's scale around its position.
	/// </summary>
	public class Collider : Component
	{
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active object with a Collider whose box holds the ray's x and y, at or
		/// beyond the ray's z.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject obj in Host.scene)
			{
				Collider collider = obj.GetComponent<Collider>();
				Vector3 at = obj.transform.position, size = obj.transform.localScale;
				float distance = at.z - ray.origin.z;
				if (collider && obj.activeInHierarchy && distance >= 0 && distance < nearest
					&& System.Math.Abs(ray.origin.x - at.x) <= System.Math.Abs(size.x) / 2f
					&& System.Math.Abs(ray.origin.y - at.y) <= System.Math.Abs(size.y) / 2f)
				{
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// What the host hands to OnCollisionEnter2D through SendMessage.
	/// </summary>
	public class Collision2D
	{
		public Collision2D(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
	}

	/// <summary>
	/// Holds a velocity; nothing moves the body by it.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }

		/// <summary>
		/// Taken as an impulse on a unit mass, in world axes.
		/// </summary>
		public void AddRelativeForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}
	}

	/// <summary>
	/// No sound is played.
	/// </summary>
	public class AudioSource : Component
	{
		public void Play()
		{
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Sprite : Object
	{
	}
}
