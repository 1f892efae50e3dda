using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine, ad and Play Games stand-ins hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the game scene with the start's own builder and drives it through the engine stand-in's
/// host. PlayerPrefs go to a file of the test's own, and the game's lines to Output.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>The page stand-in, on loopback.</summary>
	protected static readonly string Page = Listen(WebPage.Serve);
	/// <summary>A loopback port that nothing listens on.</summary>
	protected static readonly string Nowhere = Listen(null);

	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Scenes.Register();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	protected Player Player
	{
		get { return Find("Player").GetComponent<Player>(); }
	}

	/// <summary>Loads the game scene, its request for the page going through a proxy at that address, as http_proxy does for a run, and waits for the reply.</summary>
	protected static void Load(string internet = null)
	{
		WebRequest.DefaultWebProxy = new WebProxy(internet ?? Nowhere, true);
		Host.Load(1);
		Host.Frame();
		var reply = typeof(Player).GetField("adrequest", BindingFlags.Instance | BindingFlags.NonPublic);
		SpinWait.SpinUntil(() => internet == null || ((string)reply.GetValue(Find("Player").GetComponent<Player>())).Length > 0, 10000);
	}

	protected static GameObject Find(string name)
	{
		return Host.Find(name);
	}

	protected static bool Shown(string name)
	{
		return Find(name).activeInHierarchy;
	}

	protected static string TextOf(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	protected static void Tap(string name)
	{
		Host.Tap(Find(name));
		Host.Frame();
	}

	protected static void Back()
	{
		Host.Press(KeyCode.Escape);
		Wait(0.1f);
	}

	protected static void Wait(float seconds)
	{
		for (var frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
		{
			Host.Frame();
		}
	}

	/// <summary>Starts a run from the menu, as after a first run.</summary>
	protected static void Run()
	{
		PlayerPrefs.SetInt("Play_before", 1);
		Tap("sgHandler");
	}

	/// <summary>Moves the player down to that depth, where the world is laid out anew around it.</summary>
	protected static void Fall(float y)
	{
		Find("Player").transform.position = new Vector2(0, y);
		Host.Frame();
	}

	/// <summary>The run's monster, or null.</summary>
	protected static GameObject Monster()
	{
		return Host.Objects.LastOrDefault(g => g.tag == "Monster" && g.name.EndsWith("(Clone)"));
	}

	/// <summary>Puts the run's monster where the player falls into it.</summary>
	protected static void Die()
	{
		Monster().transform.position = Find("Player").transform.position;
		Host.Frame();
	}

	/// <summary>A loopback server that gives every request this status and body.</summary>
	protected static string Reply(string status, string body)
	{
		var response = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
		return Listen(listener =>
		{
			while (true)
			{
				using (var client = listener.AcceptTcpClient())
				{
					var reader = new StreamReader(client.GetStream());
					while (!string.IsNullOrEmpty(reader.ReadLine()))
					{
					}
					client.GetStream().Write(response, 0, response.Length);
				}
			}
		});
	}

	protected static string Listen(Action<TcpListener> serve)
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
		if (serve == null)
		{
			listener.Stop();
		}
		else
		{
			new Thread(() => serve(listener)) { IsBackground = true }.Start();
		}
		return address;
	}
}
