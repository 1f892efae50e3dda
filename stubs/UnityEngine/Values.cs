// Stand-in for the Unity engine: values and static services that the game's scripts call.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return default(Quaternion); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		/// <summary>Halves go to the even number.</summary>
		public static float Round(float f)
		{
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		/// <summary>Both bounds are included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (random.Next(0x1000001) / (float)0x1000000);
		}
	}

	public static class Time
	{
		/// <summary>The fixed frame step: 50 frames a second.</summary>
		public static float deltaTime
		{
			get { return 0.02f; }
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode
	{
		/// <summary>Android's Back.</summary>
		Escape = 27
	}

	public static class Input
	{
		/// <summary>True only during the frame after the host pressed that key.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.down.Contains(key);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		/// <summary>The host stops after this frame.</summary>
		public static void Quit()
		{
			Host.Quit = true;
		}
	}

	/// <summary>Hands each call to the active platform.</summary>
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>After this frame the current scene is cleared and the scene of that index is built.</summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Host.requested = sceneBuildIndex;
		}
	}
}
