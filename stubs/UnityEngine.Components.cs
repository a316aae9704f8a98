// Stand-in for the Unity engine's built-in components (not the engine): plain physics, renderers and cameras, GUITexture and GUIText, Animator, audio, textures with a real PNG encoder, and a printing stand-in of the phone's Java classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public float angularDrag;
		public RigidbodyConstraints constraints;

		/// <summary>
		/// Moves the body at a constant velocity with no gravity and no drag, unlike Unity, where a
		/// body falls by default. Here angularDrag and the rotation constraints change nothing.
		/// </summary>
		internal void Move(float dt)
		{
			if (isKinematic || !gameObject.activeInHierarchy) return;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>A box at the object's position plus center, of the given size; it does not turn with the object.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 Min { get { return transform.position + center - size / 2; } }
		internal Vector3 Max { get { return transform.position + center + size / 2; } }
		internal bool Live { get { return enabled && gameObject.activeInHierarchy && !destroyed; } }

		internal bool Overlaps(BoxCollider o)
		{
			Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		static readonly HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>>();

		static IEnumerable<BoxCollider> Boxes()
		{
			foreach (GameObject g in Engine.All())
				foreach (Component c in g.components)
					if (c is BoxCollider && ((BoxCollider)c).Live) yield return (BoxCollider)c;
		}

		static Rigidbody Body(Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
				if (r != null) return r;
			}
			return null;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject g in Engine.All())
			{
				Rigidbody r = g.GetComponent<Rigidbody>();
				if (r != null) r.Move(dt);
			}
			List<BoxCollider> boxes = Boxes().ToList();
			HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					// Only pairs that include a trigger are tested, so solid boxes pass through
					// each other and get no OnCollision messages. No Rigidbody is needed here
					// either, whereas Unity wants one on a side for trigger messages.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
					Rigidbody ra = Body(a), rb = Body(b);
					if (ra != null && ra == rb) continue;
					if (a.Overlaps(b)) now.Add(Tuple.Create(a, b));
				}
			foreach (Tuple<BoxCollider, BoxCollider> p in now)
				Send(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (Tuple<BoxCollider, BoxCollider> p in touching.ToArray())
				if (!now.Contains(p) && p.Item1.Live && p.Item2.Live) Send(p, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send(Tuple<BoxCollider, BoxCollider> p, string message)
		{
			if (p.Item1.Live && p.Item2.Live) Engine.SendAll(p.Item1.gameObject, message, p.Item2);
			if (p.Item1.Live && p.Item2.Live) Engine.SendAll(p.Item2.gameObject, message, p.Item1);
		}

		/// <summary>The nearest enabled box along the ray, leaving out boxes that hold the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (BoxCollider b in Boxes())
			{
				float near = 0, far = float.MaxValue;
				Vector3 min = b.Min, max = b.Max;
				bool inside = true, miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (o < lo || o > hi) inside = false;
					if (Math.Abs(v) < 1e-7f) { if (o < lo || o > hi) miss = true; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					if (near > far) miss = true;
				}
				if (miss || inside || near > best) continue;
				best = near;
				hit.collider = b;
				hit.distance = near;
				hit.point = origin + d * near;
			}
			return hit.collider != null;
		}
	}

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>Nothing is rendered here, so the screen's pixels are blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { Array.Clear(pixels, 0, pixels.Length); }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++)
				{
					z.WriteByte(0);
					z.Write(pixels, y * width * 3, width * 3);
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, (uint)width);
			BigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			BigEndian(head, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			uint crc = 0xFFFFFFFF;
			foreach (byte b in head.Skip(4).Concat(data))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			BigEndian(tail, 0, ~crc);
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			s.Write(tail, 0, 4);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		/// <summary>
		/// Any property name sets mainTexture here; in Unity only the main texture property does.
		/// </summary>
		public void SetTexture(string property, Texture texture) { mainTexture = texture; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal bool wasVisible;

		/// <summary>
		/// Tests only the object's position against each live camera, counting it when it is in
		/// front and within farClipPlane. Field of view and bounds are ignored, whereas Unity tests
		/// the renderer's bounds against the view.
		/// </summary>
		public bool isVisible
		{
			get
			{
				if (!enabled || !gameObject.activeInHierarchy) return false;
				foreach (Camera c in Engine.cameras)
				{
					if (c.destroyed || !c.enabled || !c.gameObject.activeInHierarchy) continue;
					Vector3 d = transform.position - c.transform.position;
					float ahead = Vector3.Dot(d, c.transform.forward);
					if (ahead > 0 && d.magnitude <= c.farClipPlane) return true;
				}
				return false;
			}
		}

		internal static void UpdateVisibility()
		{
			foreach (GameObject g in Engine.All())
				foreach (Renderer r in g.components.OfType<Renderer>().ToArray())
				{
					bool now = r.isVisible;
					// Only OnBecameVisible is sent; Unity also sends OnBecameInvisible.
					if (now && !r.wasVisible) Engine.SendAll(g, "OnBecameVisible");
					r.wasVisible = now;
				}
		}
	}

	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float farClipPlane = 1000;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Animator : Behaviour
	{
		/// <summary>The state last asked for with Play.</summary>
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The screen rectangle at the object's viewport position, offset by pixelInset.</summary>
		public Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition) { return ScreenRect.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>Makes the "One shot audio" object that holds the clip, as the engine does; no sound is played here.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// The object stays in the scene here, whereas Unity destroys it once the clip has
			// played.
			GameObject g = new GameObject("One shot audio");
			g.transform.position = position;
			g.AddComponent<AudioSource>().clip = clip;
			Debug.Log("Sound: " + (clip == null ? "none" : clip.name));
		}
	}

	/// <summary>A stand-in of the phone's Java classes: each call is printed.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args) : this(className)
		{
			Debug.Log("Android: new " + className + "(" + string.Join(", ", args) + ")");
		}

		AndroidJavaObject(string className) { this.className = className; }

		public void Call(string method, params object[] args) { Debug.Log("Android: " + className + "." + method + "(" + string.Join(", ", args) + ")"); }

		public T Call<T>(string method, params object[] args)
		{
			Call(method, args);
			return Result<T>(method);
		}

		public T CallStatic<T>(string method, params object[] args)
		{
			Call(method, args);
			return Result<T>(method);
		}

		public T GetStatic<T>(string field)
		{
			return typeof(T) == typeof(string) ? (T)(object)(className + "." + field) : Result<T>(field);
		}

		static T Result<T>(string method)
		{
			// Gives default values or a fresh printing object, never what the Java side would
			// answer.
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("result of " + method) : default(T);
		}

		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, new object[0]) { }
	}
}
