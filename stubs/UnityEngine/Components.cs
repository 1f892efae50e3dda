// Stand-in for the Unity engine: the built-in components that the game's scripts use. No
// rendering, no sound output and no real physics: sounds print a line, and the host moves bodies
// and reports overlapping colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}

	public class Animator : Behaviour
	{
		/// <summary>Frames between two sprites of the animation.</summary>
		const int Rate = 5;

		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		int frames;

		public RuntimeAnimatorController runtimeAnimatorController;

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		/// <summary>Shows the controller's next sprite at a fixed rate, and loops.</summary>
		internal void Step()
		{
			var sprites = runtimeAnimatorController == null ? null : runtimeAnimatorController.sprites;
			if (sprites == null || sprites.Length == 0 || ++frames % Rate != 0)
			{
				return;
			}
			var renderer = GetComponent<SpriteRenderer>();
			renderer.sprite = sprites[(Array.IndexOf(sprites, renderer.sprite) + 1) % sprites.Length];
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
			{
				Console.WriteLine("sound: " + clip.name);
			}
		}
	}

	public enum ForceMode2D
	{
		Force,
		Impulse
	}

	/// <summary>A body of mass 1; the host moves it by its velocity each physics step.</summary>
	public class Rigidbody2D : Component
	{
		internal Vector2 velocity;

		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			var scale = mode == ForceMode2D.Impulse ? 1 : Time.deltaTime;
			velocity = new Vector2(velocity.x + force.x * scale, velocity.y + force.y * scale);
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public Vector2 offset;

		/// <summary>Half the width and height of the collider's bounds.</summary>
		internal abstract Vector2 extents { get; }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius;

		internal override Vector2 extents
		{
			get { return new Vector2(radius, radius); }
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size;

		internal override Vector2 extents
		{
			get { return new Vector2(size.x / 2, size.y / 2); }
		}
	}

	/// <summary>3D colliders serve taps only.</summary>
	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class SpringJoint2D : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
