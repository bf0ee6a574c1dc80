// Stand-in for the Unity engine: the frame loop and its messages, contacts, input, time and level loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine, for the example and the tests: loads a level, runs frames,
	/// holds keys and axes, and lists the clips started.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>Above zero while objects are set up without messages (loading, copying).</summary>
		internal static int held;
		/// <summary>Frames run since the start; what a source starts and stops between two frames is never heard.</summary>
		internal static int frames;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>The builders of the levels that Application.LoadLevel loads, by index.</summary>
		public static readonly List<Action> Levels = new List<Action>();
		/// <summary>Names of the clips started, in order, until the host clears it.</summary>
		public static readonly List<string> Played = new List<string>();
		/// <summary>The scene's objects, active or not, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return scene; } }

		internal static IEnumerable<GameObject> Live() { return scene.Where(g => g.activeInHierarchy); }

		/// <summary>
		/// Empties the scene, lets build set up the new one without messages, then wakes every
		/// component of the active objects as a loaded scene does.
		/// </summary>
		public static void Load(Action build)
		{
			foreach (var g in scene.ToArray()) Remove(g);
			destroyQueue.Clear();
			touching.Clear();
			keysDown.Clear();
			keysUp.Clear();
			axes.Clear();
			held++;
			try { build(); }
			finally { held--; }
			foreach (var g in scene.ToArray())
				foreach (var c in g.components.ToArray())
					if (!c.awoken && !c.destroyed && g.activeInHierarchy) Wake(c);
		}

		/// <summary>One frame: Start, contacts, agents, Update, rendering, then the frame's destroys.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var c in Running())
				if (!c.started && Runs(c))
				{
					c.started = true;
					Send(c, "Start");
				}
			Contacts();
			foreach (var agent in Running().OfType<NavMeshAgent>()) agent.Step(deltaTime);
			foreach (var c in Running())
				if (c.started && Runs(c)) Send(c, "Update");
			foreach (var camera in Running().OfType<Camera>())
			{
				var source = new RenderTexture();
				var destination = new RenderTexture();
				foreach (var c in camera.gameObject.components.ToArray())
					if (Runs(c)) Send(c, "OnRenderImage", source, destination);
			}
			foreach (var o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			keysUp.Clear();
			frames++;
		}

		public static void HoldKey(KeyCode key) { keysDown.Add(key); }

		/// <summary>Lets the key go: Input.GetKeyUp sees it until the end of the next frame.</summary>
		public static void ReleaseKey(KeyCode key)
		{
			if (keysDown.Remove(key)) keysUp.Add(key);
		}

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		/// <summary>Takes the object out of the running scene, as a prefab asset that Instantiate copies.</summary>
		public static void MakePrefab(GameObject prefab)
		{
			prefab.inScene = false;
			scene.Remove(prefab);
			prefab.transform.children.ForEach(c => MakePrefab(c.gameObject));
		}

		/// <summary>
		/// Calls the method of that name and argument count on the component, public or not, as
		/// Unity sends its messages; an exception is printed and swallowed. False when it has none.
		/// </summary>
		public static bool Send(Component component, string method, params object[] args)
		{
			var key = (component.GetType(), method, args.Length);
			if (!methods.TryGetValue(key, out var found))
			{
				for (var t = component.GetType(); found == null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				methods[key] = found;
			}
			if (found == null) return false;
			try { found.Invoke(component, args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
			return true;
		}

		static Component[] Running() { return Live().SelectMany(g => g.components).Where(Runs).ToArray(); }

		static bool Runs(Component c)
		{
			return !c.destroyed && c.owner.activeInHierarchy && !(c is Behaviour b && !b.enabled);
		}

		internal static void Wake(Component c)
		{
			c.awoken = true;
			Send(c, "Awake");
			if (Runs(c)) Send(c, "OnEnable");
		}

		/// <summary>Sends Awake/OnEnable or OnDisable through an object whose activeInHierarchy changed.</summary>
		internal static void Activate(GameObject g, bool on)
		{
			foreach (var c in g.components.ToArray())
			{
				if (c.destroyed || g.activeInHierarchy != on) continue;
				if (!c.awoken) { if (on) Wake(c); }
				else if (!(c is Behaviour b) || b.enabled) Send(c, on ? "OnEnable" : "OnDisable");
			}
			foreach (var child in g.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject, on);
		}

		/// <summary>
		/// Overlapping pairs of colliders on different objects, not both triggers: trigger pairs get
		/// OnTriggerEnter/Exit, others OnCollisionEnter, Stay and Exit.
		/// </summary>
		static void Contacts()
		{
			var colliders = Live().SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.owner == b.owner || a.isTrigger && b.isTrigger) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius)
						now.Add(a.id < b.id ? (a, b) : (b, a));
				}
			foreach (var pair in now)
				if (!touching.Contains(pair)) Touch(pair, "Enter");
				else if (!pair.Item1.isTrigger && !pair.Item2.isTrigger) Touch(pair, "Stay");
			foreach (var pair in touching)
				if (!now.Contains(pair)) Touch(pair, "Exit");
			touching = now;
		}

		static void Touch((Collider, Collider) pair, string phase)
		{
			var (a, b) = pair;
			bool trigger = a.isTrigger || b.isTrigger;
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			SendTo(a.owner, message, trigger ? b : (object)new Collision(b.owner));
			SendTo(b.owner, message, trigger ? a : (object)new Collision(a.owner));
		}

		static void SendTo(GameObject g, string message, object arg)
		{
			foreach (var c in g.components.ToArray())
				if (Runs(c)) Send(c, message, arg);
		}

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed) return;
			if (o is GameObject g)
			{
				if (g.inScene && g.activeInHierarchy)
				{
					g.activeSelfValue = false;
					Activate(g, false);
				}
				g.transform.parent?.children.Remove(g.transform);
				Remove(g);
			}
			else if (o is Component c)
			{
				if (c.awoken && Runs(c)) Send(c, "OnDisable");
				c.owner.components.Remove(c);
			}
			o.destroyed = true;
		}

		static void Remove(GameObject g)
		{
			g.destroyed = true;
			scene.Remove(g);
			g.components.ForEach(c => c.destroyed = true);
			g.transform.children.ForEach(c => Remove(c.gameObject));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { E, P, X, Z, Space, Escape, LeftShift, RightShift }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
		public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0f; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Application
	{
		/// <summary>The example runs as a standalone player, never inside a web page.</summary>
		public static bool isWebPlayer { get { return false; } }
		public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }
		public static void ExternalEval(string script) { Console.WriteLine("page script " + script); }
		public static void LoadLevel(int index) { Engine.Load(Engine.Levels[index]); }
	}
}
