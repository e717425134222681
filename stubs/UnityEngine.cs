// Stand-in for Unity's scripting API (UnityEngine), which is not on these machines and no registry
// serves: the types and members that src/ calls, done plainly. Player.cs runs the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Degrees, applied as Unity does: about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * MathF.PI / 360f, s = MathF.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Matrix4x4
	{
		Vector3 translation, scale;
		Quaternion rotation;

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, Vector3.one);

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, rotation = q, scale = s };

		public Vector3 MultiplyPoint(Vector3 point) => translation + rotation * Vector3.Scale(scale, point);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public class Object
	{
		/// <summary>
		/// Only a null check: a destroyed object still counts as true here, whereas Unity treats
		/// destroyed objects as equal to null.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		/// <summary>
		/// Removes a GameObject from the scene at once and ignores anything else, where Unity also
		/// destroys components and defers destruction to the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
				Player.Remove(gameObject);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Player.Clone(original, position, rotation);

		public static Object FindObjectOfType(Type type) => Player.Scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.Scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Player.Scene.FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => Player.Scene.FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component Copy() => (Component)MemberwiseClone();
	}

	/// <summary>
	/// No parent here: position is always in world space.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(localScale, point);

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (point - position);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// The messages the scripts override or hide. The player sends every message by name to the
	// most derived declaration, so private ones (FixedUpdate, a private Start) run too.
	public class MonoBehaviour : Behaviour
	{
		public virtual void Awake() { }
		public virtual void Start() { }
		public virtual void Update() { }
		public virtual void OnGUI() { }
		public virtual void OnTriggerEnter(Collider other) { }
		public virtual void Main() { }

		public void StartCoroutine(System.Collections.IEnumerator routine) => Player.StartCoroutine(this, routine);
		public void StopAllCoroutines() => Player.StopAllCoroutines(this);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A box: the transform's position is its centre, its localScale its size, along the world axes.
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius, suspensionDistance, steerAngle, rpm;
		// Set by the host, as the physics engine would: the tyre's sideways slip while grounded.
		public float sidewaysSlip;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = default;
			if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit ground, suspensionDistance + radius))
				return false;
			hit.point = ground.point;
			hit.sidewaysSlip = sidewaysSlip;
			return true;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// Hits the nearest box that is neither a trigger nor a wheel; a box the ray starts in is missed.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float nearest = float.PositiveInfinity;
			foreach (Collider box in Player.Scene.SelectMany(g => g.components).OfType<Collider>())
			{
				if (box.isTrigger || box is WheelCollider)
					continue;
				Vector3 c = box.transform.position, s = box.transform.localScale;
				float near = float.NegativeInfinity, far = maxDistance;
				if (Slab(origin.x, direction.x, c.x, s.x, ref near, ref far) && Slab(origin.y, direction.y, c.y, s.y, ref near, ref far)
					&& Slab(origin.z, direction.z, c.z, s.z, ref near, ref far) && near >= 0 && near < nearest)
					nearest = near;
			}
			if (float.IsPositiveInfinity(nearest))
				return false;
			hitInfo.point = origin + direction * nearest;
			return true;
		}

		static bool Slab(float origin, float direction, float centre, float size, ref float near, ref float far)
		{
			float low = centre - size / 2, high = centre + size / 2;
			if (direction == 0)
				return origin >= low && origin <= high;
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public class Rigidbody : Component
	{
		// What this physics step's forces add up to, for the host to read: force and torque about the body.
		public Vector3 force, torque;

		/// <summary>
		/// Only sums the push; nothing moves, unlike Unity, whose physics step applies the force to
		/// the body.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			this.force += force;
			torque += Vector3.Cross(position - transform.position, force);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUIStyle
	{
		public string name = "";
	}

	public class GUISkin : Object { }

	public class AudioClip : Object { }

	public struct Touch { }

	public static class Input
	{
		/// <summary>
		/// Always empty, unlike Unity, which reports the current touches; taps arrive through GUI
		/// instead.
		/// </summary>
		public static Touch[] touches => new Touch[0];

		public static bool GetKey(string name) => Player.Keys.Contains(name);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public enum QualityLevel { Fast, Simple, Good, Beautiful }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel;
	}

	/// <summary>
	/// Kept in memory only and cleared by Player.Reset; Unity saves them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		/// <summary>
		/// Goes to the screen's events rather than Unity's console.
		/// </summary>
		public static void Log(object message) => Player.Report("log " + message);
	}

	public static class Application
	{
		// Takes effect at the end of the frame; the last call wins.
		public static void LoadLevel(int index) => Player.pending = index;

		/// <summary>
		/// Reports the address as an event; Unity would open it in a browser.
		/// </summary>
		public static void OpenURL(string url) => Player.Report("url " + url);

		/// <summary>
		/// Reports a quit event and keeps running, where a built Unity player exits.
		/// </summary>
		public static void Quit() => Player.Report("quit");
	}
}
