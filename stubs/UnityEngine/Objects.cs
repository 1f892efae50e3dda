// Stand-in for the Unity engine: objects, components, scripts and assets, with only the members
// that the game's scripts, the start and the tests call. Not the real engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>False for null and for a destroyed object, as in Unity.</summary>
		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}

		/// <summary>Copies a GameObject, its tag, active state and components, into the current scene.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = (GameObject)(Object)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.SetActive(source.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var component in source.components)
			{
				var copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return (T)(Object)clone;
		}

		/// <summary>A GameObject leaves the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject && !Host.leaving.Contains(gameObject))
			{
				Host.leaving.Add(gameObject);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		/// <summary>The object joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>An active object of the current scene with that tag, or null.</summary>
		public static GameObject FindWithTag(string tag)
		{
			return Host.scene.Find(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>An object whose parent is inactive is not active in the hierarchy.</summary>
		public Transform parent;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
		/// <summary>The sprites its animation shows in turn.</summary>
		public Sprite[] sprites;
	}
}
