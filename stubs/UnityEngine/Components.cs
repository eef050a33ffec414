// Stand-in for the Unity engine, written for this project: the components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class HideInInspector : System.Attribute
	{
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material shown;

		public Material material
		{
			get { return shown ?? (shown = new Material()); }
			set { shown = value; }
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Stand-in-only: Unity makes clips from sound files.</summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	/// <summary>Playing lasts the clip's length in game time.</summary>
	public class AudioSource : Component
	{
		float endsAt = -1;

		public AudioClip clip { get; set; }

		public bool isPlaying
		{
			get { return Time.time < endsAt; }
		}

		public void Play()
		{
			endsAt = Time.time + (clip == null ? 0 : clip.length);
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	/// <summary>Only Impulse is used by the project.</summary>
	public enum ForceMode
	{
		Impulse
	}

	/// <summary>There is no physics engine: velocity changes only through AddForce.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public float mass { get; set; } = 1;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity = velocity + force / mass;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		/// <summary>Stand-in-only: the host makes one to deliver a collision with other.</summary>
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }

		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}
	}

	/// <summary>Looks along +z; one screen pixel is one world unit from the camera's position.</summary>
	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}

		/// <summary>Used by the host to tap an object.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position;
		}
	}
}
