// Stand-in for the Unity engine (UnityEngine), part 2: the value and asset types and the components
// that this project's scripts use, with only the members that they call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }

		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;

		public Transform transform { get { return collider.transform; } }
	}

	public enum KeyCode { None, Escape }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum SystemLanguage { Unknown, English, French, Spanish, Japanese, Chinese, Korean, Portuguese, Lithuanian, Italian, Czech, German, Polish, Norwegian, Russian, SerboCroatian }

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class Texture2D : Object { }

	public class Font : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		/// <summary>
		/// Unlike Unity, where reading material gives the renderer its own copy of the shared
		/// material, this stub returns sharedMaterial itself, and setting it replaces the shared
		/// one.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;

		/// <summary>
		/// Unlike Unity, Play and Stop here only set isPlaying and log the clip's name. They read
		/// clip.name, so calling them with no clip assigned throws.
		/// </summary>
		public void Play() { isPlaying = true; Debug.Log("AudioSource.Play " + clip.name); }

		public void Stop() { isPlaying = false; Debug.Log("AudioSource.Stop " + clip.name); }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour { }

	/// <summary>
	/// An orthographic camera looking along +z, one world unit a screen pixel: a screen point (x, y)
	/// lies at the camera's position plus (x - width / 2, y - height / 2).
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// Unlike Unity, which finds the camera tagged MainCamera, this stub returns the first
		/// enabled Camera on an active object, in Engine.objects order.
		/// </summary>
		public static Camera main
		{
			get {
				foreach (GameObject go in Engine.objects) {
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy)
						return c;
				}
				return null;
			}
		}

		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0), new Vector3(0, 0, 1));
		}
	}
}
