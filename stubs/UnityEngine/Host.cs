// Stand-in for the Unity engine: the host that runs the scenes, called by the start and the tests
// only. It loads scenes by build index, runs frames in Unity's order, and hands taps and keys to
// the scripts. Unity's messages are found by name, private or public, and only scripts that are
// enabled on objects active in the hierarchy get them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> leaving = new List<GameObject>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static int? requested;
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<int, Action>> callbacks = new List<KeyValuePair<int, Action>>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
		static int frame;

		/// <summary>Set by Application.Quit.</summary>
		public static bool Quit { get; internal set; }

		/// <summary>The objects of the current scene.</summary>
		public static IReadOnlyList<GameObject> Objects
		{
			get { return scene; }
		}

		public static void Register(int buildIndex, Action build)
		{
			builders[buildIndex] = build;
		}

		/// <summary>Clears the current scene and builds the scene with that index.</summary>
		public static void Load(int buildIndex)
		{
			scene.Clear();
			leaving.Clear();
			routines.Clear();
			callbacks.Clear();
			touching.Clear();
			pressed.Clear();
			requested = null;
			Quit = false;
			Console.WriteLine("scene " + buildIndex);
			builders[buildIndex]();
		}

		/// <summary>Keeps the object out of the scene as an asset that can be instantiated.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			scene.Remove(gameObject);
			return gameObject;
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.name == name);
		}

		/// <summary>That key goes down in the next frame.</summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>A touch: reaches only an object active in the hierarchy with an enabled collider.</summary>
		public static void Tap(GameObject gameObject)
		{
			Begin();
			if (!gameObject.activeInHierarchy || !gameObject.components.Any(c => (c is Collider || c is Collider2D) && ((Behaviour)c).enabled))
			{
				return;
			}
			Send(gameObject.components.OfType<MonoBehaviour>().ToList(), "OnMouseDown");
			Send(gameObject.components.OfType<MonoBehaviour>().ToList(), "OnMouseUpAsButton");
		}

		public static void Frame()
		{
			frame++;
			down = pressed;
			pressed = new HashSet<KeyCode>();
			Begin();
			Send(Scripts(), "FixedUpdate");
			Physics();
			Send(Scripts(), "Update");
			foreach (var gameObject in scene.Where(g => g.activeInHierarchy).ToList())
			{
				var animator = gameObject.GetComponent<Animator>();
				if (animator != null && animator.enabled)
				{
					animator.Step();
				}
			}
			foreach (var routine in routines.ToList())
			{
				if (routine.frame <= frame && !Step(routine))
				{
					routines.Remove(routine);
				}
			}
			foreach (var callback in callbacks.ToList())
			{
				if (callback.Key < frame)
				{
					callbacks.Remove(callback);
					Run("callback", callback.Value);
				}
			}
			foreach (var gameObject in leaving)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
				scene.Remove(gameObject);
				routines.RemoveAll(r => r.owner.gameObject == gameObject);
			}
			leaving.Clear();
			down.Clear();
			if (requested != null)
			{
				Load(requested.Value);
			}
		}

		/// <summary>Hands the action to a later frame, as an outside service calls back.</summary>
		internal static void Later(Action action)
		{
			callbacks.Add(new KeyValuePair<int, Action>(frame, action));
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (Step(routine))
			{
				routines.Add(routine);
			}
		}

		/// <summary>Runs the coroutine to its next yield; a WaitForSeconds holds it for that much game time.</summary>
		static bool Step(Routine routine)
		{
			var more = false;
			Run(routine.owner.GetType().Name, () => more = routine.steps.MoveNext());
			var wait = more ? routine.steps.Current as WaitForSeconds : null;
			routine.frame = frame + (wait == null ? 1 : Math.Max(1, (int)Math.Ceiling(wait.seconds / Time.deltaTime - 0.001)));
			return more;
		}

		/// <summary>Awake, then Start, for scripts that have not had them yet.</summary>
		static void Begin()
		{
			foreach (var script in Scripts().Where(s => !s.awoken && Reached(s)))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (var script in Scripts().Where(s => !s.started && Reached(s)))
			{
				script.started = true;
				Call(script, "Start");
			}
		}

		/// <summary>Moves bodies by their velocity, then reports colliders that begin to overlap.</summary>
		static void Physics()
		{
			foreach (var body in scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
			{
				body.transform.position = new Vector2(body.transform.position.x + body.velocity.x * Time.deltaTime, body.transform.position.y + body.velocity.y * Time.deltaTime);
			}
			var colliders = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (var i = 0; i < colliders.Count; i++)
			{
				for (var j = i + 1; j < colliders.Count; j++)
				{
					var pair = Tuple.Create(colliders[i], colliders[j]);
					if (pair.Item1.gameObject != pair.Item2.gameObject && Overlap(pair.Item1, pair.Item2) && now.Add(pair) && !touching.Contains(pair))
					{
						Send(pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList(), "OnTriggerEnter2D", pair.Item2);
						Send(pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList(), "OnTriggerEnter2D", pair.Item1);
					}
				}
			}
			touching = now;
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector2 pa = a.transform.position, pb = b.transform.position;
			return Math.Abs(pa.x + a.offset.x - pb.x - b.offset.x) < a.extents.x + b.extents.x
				&& Math.Abs(pa.y + a.offset.y - pb.y - b.offset.y) < a.extents.y + b.extents.y;
		}

		static List<MonoBehaviour> Scripts()
		{
			return scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Reached(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy && !script.destroyed;
		}

		static void Send(List<MonoBehaviour> scripts, string message, params object[] args)
		{
			foreach (var script in scripts)
			{
				if (script.started && Reached(script))
				{
					Call(script, message, args);
				}
			}
		}

		static void Call(MonoBehaviour script, string message, params object[] args)
		{
			var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				Run(script.GetType().Name + "." + message, () => method.Invoke(script, args));
			}
		}

		/// <summary>An exception thrown by a script is printed and the frame goes on, as in Unity.</summary>
		static void Run(string where, Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				var cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Console.WriteLine(where + ": " + cause.GetType().Name + ": " + cause.Message);
			}
		}
	}
}
