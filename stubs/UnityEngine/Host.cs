// Stand-in for the Unity engine, written for this project (Unity itself cannot run here).
// Host is stand-in-only: the runtime that Unity keeps inside (scene objects, behaviours,
// coroutines, frames) and the calls with which a host program plays Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
			public int frame;
		}

		/// <summary>Stand-in-only: one frame of deltaTime seconds: pending Starts, Updates,
		/// coroutines, then deferred Destroys.</summary>
		public static void RunFrame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.released = Input.queued;
			if (Input.queued != null)
			{
				Input.mousePosition = Input.queued.Value;
				Input.queued = null;
			}

			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Live(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Live(b) && b.started)
				{
					Call(b, "Update");
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner == null)
				{
					routines.Remove(r);
				}
				else if (r.frame != frameCount && Time.time >= r.wakeAt && !Step(r))
				{
					routines.Remove(r);
				}
			}
			foreach (GameObject g in pendingDestroy.ToArray())
			{
				DestroyNow(g);
			}
			Input.released = null;
		}

		/// <summary>Stand-in-only: a mouse button release at a screen point, seen in the next frame.</summary>
		public static void QueueMouseRelease(Vector3 screenPoint)
		{
			Input.queued = screenPoint;
		}

		/// <summary>Stand-in-only: takes the object and its children out of the scene, as a prefab
		/// asset is: Find, the tag searches and scene loads don't see it.</summary>
		public static void MakePrefab(GameObject prefab)
		{
			roots.Remove(prefab.transform);
			foreach (GameObject g in Tree(prefab))
			{
				g.inScene = false;
			}
		}

		/// <summary>Stand-in-only, for tests: destroys every object, kept ones too, and forgets
		/// the PlayerPrefs in memory, time and input.</summary>
		public static void Reset()
		{
			foreach (Transform t in roots.ToArray())
			{
				DestroyNow(t.gameObject);
			}
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			Input.queued = Input.released = null;
			SceneManagement.SceneManager.activeScene = null;
		}

		internal static IEnumerable<GameObject> All()
		{
			return roots.ToArray().SelectMany(t => Tree(t.gameObject));
		}

		internal static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform child in g.transform.children.ToArray())
			{
				foreach (GameObject d in Tree(child.gameObject))
				{
					yield return d;
				}
			}
		}

		static bool Live(MonoBehaviour b)
		{
			return b.awoken && b.gameObject.activeInHierarchy && !pendingDestroy.Contains(b.gameObject);
		}

		internal static void AwakeAll(GameObject g)
		{
			foreach (GameObject d in Tree(g).Where(d => d.activeInHierarchy).ToArray())
			{
				foreach (MonoBehaviour b in d.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!b.awoken && b.gameObject.activeInHierarchy)
					{
						b.awoken = true;
						Call(b, "Awake");
					}
				}
			}
		}

		/// <summary>Calls a Unity message by name, private ones included; nothing when the
		/// behaviour has no such method.</summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return null;
			}
			object[] given = m.GetParameters().Length == 0 ? null : args;
			return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, given, null);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r))
			{
				routines.Add(r);
			}
		}

		static bool Step(Routine r)
		{
			r.frame = frameCount;
			if (!r.body.MoveNext())
			{
				return false;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.wakeAt = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			if (parent != null)
			{
				copy.transform.SetParent(parent);
			}
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				copy.Attach(c.Copy());
			}
			foreach (Transform child in original.transform.children)
			{
				Clone(child.gameObject, copy.transform);
			}
			if (parent == null)
			{
				AwakeAll(copy);
			}
			return copy;
		}

		internal static void DestroyNow(GameObject g)
		{
			if (g == null)
			{
				return;
			}
			foreach (GameObject d in Tree(g).ToArray())
			{
				d.destroyed = true;
				pendingDestroy.Remove(d);
				foreach (Component c in d.components)
				{
					c.destroyed = true;
				}
				behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, d));
			}
			g.transform.Siblings().Remove(g.transform);
		}
	}
}
