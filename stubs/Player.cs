// Host-facing part of the Unity stand-in: what the Unity player does around the scripts. The host
// registers a builder for the levels, then runs frames and hands in taps, keys and trigger entries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float Step = 0.02f;

		public static readonly List<GameObject> Scene = new List<GameObject>();
		public static readonly List<Control> Drawn = new List<Control>();
		public static readonly List<string> Events = new List<string>();
		public static readonly HashSet<string> Keys = new HashSet<string>();
		public static Vector2? Tap;
		public static Action<int> Builder;
		public static int Level = -1;

		internal static int? pending;
		static double clock;
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static void Reset()
		{
			Scene.Clear();
			Drawn.Clear();
			Events.Clear();
			Keys.Clear();
			Tap = null;
			pending = null;
			Level = -1;
			awoken.Clear();
			started.Clear();
			routines.Clear();
			PlayerPrefs.ints.Clear();
			Time.timeScale = 1f;
			Screen.width = 960;
			Screen.height = 640;
			AudioListener.volume = 1f;
			QualitySettings.currentLevel = QualityLevel.Fast;
		}

		public static void Report(string what) => Events.Add(what);

		// A host object outside the scene: it gets no messages and no Find sees it.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			Scene.Remove(prefab);
			return prefab;
		}

		// One frame; true when it ended in a level load.
		public static bool Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (started.Add(b))
					Send(b, "Start");
			foreach (Rigidbody body in Scene.SelectMany(g => g.components).OfType<Rigidbody>())
				body.force = body.torque = Vector3.zero;
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "Update");
			foreach (var r in routines.Where(r => r.wake <= clock).ToList())
			{
				routines.Remove(r);
				Resume(r.owner, r.routine);
			}
			Drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				GUI.Reset();
				Send(b, "OnGUI");
			}
			Tap = null;
			Keys.Clear();
			if (pending is not int level)
				return false;
			pending = null;
			Load(level);
			return true;
		}

		// Everything not kept goes, the builder makes the level, then Awake runs on the new objects.
		public static void Load(int level)
		{
			foreach (GameObject g in Scene.Where(g => !g.kept).ToList())
				Remove(g);
			Level = level;
			Report("level " + level + " loaded");
			Builder(level);
			AwakeNew();
		}

		public static void AwakeNew() => Wake(Behaviours());

		static void Wake(IEnumerable<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour b in behaviours)
				if (awoken.Add(b))
					Send(b, "Awake");
		}

		public static void Enter(GameObject trigger, Collider other)
		{
			foreach (MonoBehaviour b in trigger.components.OfType<MonoBehaviour>().ToList())
				Send(b, "OnTriggerEnter", other);
		}

		static List<MonoBehaviour> Behaviours() => Scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		internal static void Remove(GameObject g)
		{
			g.destroyed = true;
			Scene.Remove(g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Component k in copy.components)
				foreach (FieldInfo f in k.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					object value = f.GetValue(k);
					if (value == source)
						f.SetValue(k, copy);
					else if (value is Component r && r.gameObject == source)
						f.SetValue(k, copy.components[source.components.IndexOf(r)]);
				}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Wake(copy.components.OfType<MonoBehaviour>());
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(owner, routine);
		internal static void StopAllCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		// Runs the routine to its next yield; WaitForSeconds counts scaled time.
		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (Guard(routine.MoveNext))
				routines.Add((owner, routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// As Unity does: the message goes to the most derived declaration of that name, if any.
		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (b.gameObject.destroyed)
				return;
			if (!messages.TryGetValue((b.GetType(), message), out MethodInfo method))
			{
				for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				messages[(b.GetType(), message)] = method;
			}
			if (method != null)
				Guard(() => method.Invoke(b, args) != null);
		}

		// A script's exception is reported and the frame goes on, as in the Unity player.
		static bool Guard(Func<bool> step)
		{
			try
			{
				return step();
			}
			catch (Exception e)
			{
				Exception inner = (e as TargetInvocationException)?.InnerException ?? e;
				Report($"error {inner.GetType().Name}: {inner.Message}");
				return false;
			}
		}
	}
}
