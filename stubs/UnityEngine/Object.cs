// Stand-in for the Unity engine, written for this project: objects, components and the hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static T Instantiate<T>(T original) where T : Object
		{
			return Host.Clone(original as GameObject, null) as T;
		}

		/// <summary>The object goes at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.pendingDestroy.Add((GameObject)obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.DestroyNow((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// As in Unity, a destroyed object equals null.
		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.roots.Add(transform);
		}

		public Transform transform { get; }

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Host.AwakeAll(this);
		}

		/// <summary>A behaviour's Awake runs now when the object is active in the hierarchy,
		/// otherwise when it first becomes active.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			Host.AwakeAll(this);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Host.behaviours.Add(b);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>The object first, then its active children depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			return Host.Tree(this).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
		}

		/// <summary>Calls the named method on every behaviour of the object, as Unity's physics
		/// does with OnCollisionEnter and OnTriggerEnter.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			{
				Host.Call(b, methodName, value);
			}
		}

		/// <summary>Active objects only. In "A/B/C" the last part names the object and each
		/// earlier part its parent in turn.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			return Host.All().FirstOrDefault(g => g.activeInHierarchy && Matches(g.transform, parts));
		}

		static bool Matches(Transform t, string[] parts)
		{
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
			{
				if (t == null || t.gameObject.name != parts[i])
				{
					return false;
				}
			}
			return true;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.All().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			var c = (Component)MemberwiseClone();
			if (c is MonoBehaviour b)
			{
				b.awoken = b.started = false;
			}
			return c;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Vector3 position { get; set; }

		public Vector3 localScale { get; set; } = Vector3.one;

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal List<Transform> Siblings()
		{
			return parent == null ? Host.roots : parent.children;
		}

		public void SetParent(Transform p)
		{
			Siblings().Remove(this);
			parent = p;
			Siblings().Add(this);
		}

		public void SetAsFirstSibling()
		{
			Siblings().Remove(this);
			Siblings().Insert(0, this);
		}

		public int GetSiblingIndex()
		{
			return Siblings().IndexOf(this);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Host.Call(this, methodName));
		}
	}
}
