// Stand-in for the Unity engine: objects, components, game objects and transforms, written from what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None, HideAndDontSave }

	public class Object
	{
		static int nextId;
		internal readonly int id = ++nextId;
		internal bool destroyed;

		public virtual string name { get; set; }
		public HideFlags hideFlags { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return id; }
		/// <summary>
		/// This stub gives only the name, while Unity's Object.ToString also adds the type in
		/// brackets.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Copies a game object with its components and children into the running scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be copied here, since any other Object fails the cast,
			// whereas Unity also clones a component together with its game object and returns the
			// copied component.
			var source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy;
			Engine.held++;
			try
			{
				copy = Clone(source, null, map);
				foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			finally { Engine.held--; }
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) Engine.Activate(copy, true);
			return copy;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name + (parent == null ? "(Clone)" : "")) { tag = source.tag };
			copy.activeSelfValue = source.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.components.Where(c => !(c is Transform)))
				map[c] = copy.components.FirstOrDefault(k => k.GetType() == c.GetType() && !map.ContainsValue(k)) ?? copy.AddComponent(c.GetType());
			foreach (var child in source.transform.children)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabledValue = b.enabled;
			// Every field, private or not, is copied in this stub, while Unity copies only
			// serialized fields and leaves the others at their defaults.
			for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
					f.SetValue(to, value);
				}
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }

		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			// Only components of active objects are searched, so asking for GameObject finds
			// nothing in this stub, unlike Unity.
			return Engine.Live().SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				if (awoken && owner.activeInHierarchy && Engine.held == 0)
					Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true, inScene = true;

		/// <summary>
		/// A plain field here, so any string is taken, while Unity throws when a tag that is not
		/// defined is set.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (was != activeInHierarchy && inScene && Engine.held == 0) Engine.Activate(this, value);
		}

		public T GetComponent<T>()
		{
			return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public T[] GetComponents<T>()
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the component and the ones it requires; on an active object it is woken at once.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => need.type.IsInstanceOfType(c))) AddComponent(need.type);
			var component = (Component)Activator.CreateInstance(type, true);
			component.owner = this;
			components.Add(component);
			if (inScene && activeInHierarchy && Engine.held == 0) Engine.Wake(component);
			return component;
		}

		/// <summary>The active scene object with this name.</summary>
		public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;

		/// <summary>
		/// Internal in this stub, while Unity's localPosition is public.
		/// </summary>
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + parentValue.rotation * localPosition; }
			set { localPosition = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position); }
		}

		public Quaternion rotation
		{
			get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>The child with this name, active or not.</summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }

		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }

		/// <summary>Turns the forward axis toward the target; a target at the position leaves the rotation as it is.</summary>
		public void LookAt(Vector3 target, Vector3 up)
		{
			Vector3 forward = target - position;
			if (forward.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(forward, up);
		}

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public sealed class ExecuteInEditMode : Attribute { }
}
