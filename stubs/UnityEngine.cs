// Plain stand-in for the game engine: the members that the scripts call, and a frame that runs them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator -(Vector3 a) { return a * -1; }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator /(Vector3 a, float f) { return a * (1 / f); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	// Kept as Euler angles in degrees, turned about z, then x, then y, as the engine does.
	public struct Quaternion
	{
		float x, y, z;

		public static Quaternion Euler(float x, float y, float z) { Quaternion q; q.x = x; q.y = y; q.z = z; return q; }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Turn(ref v.x, ref v.y, q.z);
			Turn(ref v.y, ref v.z, q.x);
			Turn(ref v.z, ref v.x, q.y);
			return v;
		}

		static void Turn(ref float a, ref float b, float degrees)
		{
			double r = degrees / Mathf.Rad2Deg, c = Math.Cos(r), s = Math.Sin(r);
			float t = (float)(a * c - b * s);
			b = (float)(a * s + b * c);
			a = t;
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Min(Math.Max(t, 0), 1); }

		// Goes the shorter way round.
		public static float LerpAngle(float a, float b, float t) { return Lerp(a, a + ((b - a) % 360 + 540) % 360 - 180, t); }
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 here; in Unity, deltaTime is read-only and measures each frame's real
		/// duration.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Object
	{
		public static Object FindObjectOfType(Type type) { return Engine.Components().FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>
		/// This is only a null check here, while Unity's operator also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		public string name, tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody { get { return (Rigidbody)components.Find(c => c is Rigidbody); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type) { return gameObject.components.Find(type.IsInstanceOfType); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		/// <summary>
		/// These are plain fields that keep whatever is assigned, including the negative angles
		/// that LookAt can produce, while Unity's eulerAngles getter returns each angle within 0 to
		/// 360.
		/// </summary>
		public Vector3 position, eulerAngles;

		public Vector3 forward { get { return TransformDirection(Vector3.forward); } }

		public Vector3 TransformDirection(Vector3 direction) { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z) * direction; }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3(Mathf.Atan2(-d.y, new Vector3(d.x, 0, d.z).magnitude), Mathf.Atan2(d.x, d.z), 0) * Mathf.Rad2Deg;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// The velocity is only stored: nothing here moves the object by it, unlike Unity's
		/// physics.
		/// </summary>
		public Vector3 velocity;
	}

	// An axis-aligned box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest collider that the ray meets, triggers included, but none that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float[] o = Engine.Axes(origin), d = Engine.Axes(direction / direction.magnitude);
			foreach (Collider c in Engine.Components().OfType<Collider>())
			{
				float[] p = Engine.Axes(c.transform.position), s = Engine.Axes(c.size);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float t1 = (p[i] - s[i] / 2 - o[i]) / d[i], t2 = (p[i] + s[i] / 2 - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near <= distance)
				{
					distance = near;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public class Mesh
	{
		/// <summary>
		/// Because this is a plain field, changing its elements changes the mesh at once, while
		/// Unity's normals getter returns a copy that must be assigned back.
		/// </summary>
		public Vector3[] normals;
		int[][] triangles = new int[0][];

		public int subMeshCount { get { return triangles.Length; } set { Array.Resize(ref triangles, value); } }

		public int[] GetTriangles(int submesh) { return (int[])triangles[submesh].Clone(); }
		/// <summary>
		/// Keeps the given array itself and does not check the indices, while Unity takes a copy
		/// and rejects indices beyond the mesh's vertices.
		/// </summary>
		public void SetTriangles(int[] indices, int submesh) { triangles[submesh] = indices; }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// The attribute is ignored here: AddComponent adds no required component, as Unity does for a
	/// script that carries it.
	/// </summary>
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		// Ends the old scene's objects; whoever runs the frames builds the new scene.
		public static void LoadLevel(string name)
		{
			Debug.Log("Loaded level " + name);
			Engine.objects.Clear();
			loadedLevelName = name;
		}
	}

	// The engine's own part: the scene's objects and the frame that runs their scripts.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Start once for each new script, then the trigger messages, then Update; a script whose
		// scene ended during the frame gets nothing more.
		public static void Frame()
		{
			foreach (MonoBehaviour s in Components().OfType<MonoBehaviour>().ToArray())
				if (started.Add(s))
					Send(s, "Start");
			Collider[] colliders = Components().OfType<Collider>().ToArray();
			foreach (Collider t in colliders.Where(t => t.isTrigger))
				foreach (Collider c in colliders.Where(c => c.gameObject != t.gameObject && c.gameObject.rigidbody != null))
				{
					bool now = Overlap(t, c);
					if (now == touching.Contains((t, c)))
						continue;
					if (now) touching.Add((t, c)); else touching.Remove((t, c));
					foreach (MonoBehaviour s in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Send(s, now ? "OnTriggerEnter" : "OnTriggerExit", c);
				}
			foreach (MonoBehaviour s in Components().OfType<MonoBehaviour>().ToArray())
				if (objects.Contains(s.gameObject))
					Send(s, "Update");
		}

		internal static IEnumerable<Component> Components() { return objects.SelectMany(o => o.components); }

		internal static float[] Axes(Vector3 v) { return new[] { v.x, v.y, v.z }; }

		static bool Overlap(Collider a, Collider b)
		{
			float[] p = Axes(a.transform.position - b.transform.position), s = Axes(a.size + b.size);
			for (int i = 0; i < 3; i++)
				if (Math.Abs(p[i]) >= s[i] / 2)
					return false;
			return true;
		}

		// Scripts' messages are private, so they are found by name.
		static void Send(Component script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(script, args);
		}
	}
}
