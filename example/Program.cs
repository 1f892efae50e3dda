// The start: does the engine's part through the engine stand-in. It loads the splash scene, then
// reads one command a line from standard input:
//   tap NAME      a touch on the object of that name
//   key Escape    Android's Back, in the next frame
//   wait SECONDS  runs frames for that much game time
//   look          the screen as text: each object active in the hierarchy
// It ends at the end of input or when the game quits.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load(0);
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			var argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words.Length == 0 ? "" : words[0])
			{
				case "tap":
					var target = Host.Find(argument);
					if (target == null)
					{
						Console.WriteLine("no object named " + argument);
					}
					else
					{
						Host.Tap(target);
					}
					break;
				case "key":
					KeyCode key;
					if (Enum.TryParse(argument, out key))
					{
						Host.Press(key);
					}
					else
					{
						Console.WriteLine("no key named " + argument);
					}
					break;
				case "wait":
					float seconds;
					float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
					for (var frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0 && !Host.Quit; frames--)
					{
						Host.Frame();
					}
					break;
				case "look":
					Look();
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: tap NAME, key Escape, wait SECONDS, look");
					break;
			}
		}
	}

	/// <summary>One line for each object active in the hierarchy: position, sprite, colour where not white, text.</summary>
	static void Look()
	{
		foreach (var gameObject in Host.Objects)
		{
			if (!gameObject.activeInHierarchy)
			{
				continue;
			}
			var line = gameObject.name + " (" + gameObject.transform.position.x + ", " + gameObject.transform.position.y + ")";
			var renderer = gameObject.GetComponent<SpriteRenderer>();
			if (renderer != null && renderer.sprite != null)
			{
				line += " sprite " + renderer.sprite.name;
			}
			if (renderer != null && (renderer.color.r != 1 || renderer.color.g != 1 || renderer.color.b != 1 || renderer.color.a != 1))
			{
				line += " colour (" + renderer.color.r + ", " + renderer.color.g + ", " + renderer.color.b + ", " + renderer.color.a + ")";
			}
			var text = gameObject.GetComponent<Text>();
			if (text != null)
			{
				line += " text \"" + text.text + "\"";
			}
			Console.WriteLine(line);
		}
	}
}
