// The start's scenes: what Unity would load from the project's scene files, built in code through
// the engine stand-in. Scene 0 is the splash, scene 1 the game.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game scene from code, standing in for the scene files, by making objects by name,
/// attaching scripts and components, and then wiring every script's public fields to objects and
/// assets by field name.
/// </summary>
public static class Scenes
{
	/// <summary>Where two scripts name one object differently: the field's name, and the object's.</summary>
	static readonly Dictionary<string, string> alias = new Dictionary<string, string>
	{
		{ "target", "Player" }, { "player", "Player" }, { "sg", "sgHandler" }, { "sgButton", "sgHandler" },
		{ "GameUI", "Game_UI" }, { "gameUI", "Game_UI" }, { "Menu_UI", "menuUI" }, { "settingsUI", "settings" },
		{ "came", "camera" }, { "record_button", "leaderBoard" }, { "resumeButton", "resumeHandler" },
		{ "homeButton", "homeHandler" }, { "us", "unselect_shop" }, { "us1", "unselect_shop1" },
		{ "us2", "unselect_shop2" }, { "us3", "unselect_shop3" }, { "buyButton", "buy_button" }
	};

	/// <summary>
	/// Each of these gets a shop script, a tap collider and a sound source below.
	/// </summary>
	static readonly string[] shopButtons = { "shopHandler", "unselect_shop", "unselect_shop1", "unselect_shop2", "unselect_shop3", "buy_button", "resumeShop", "leaderBoard", "yes_button", "no_button" };

	/// <summary>Sprites, clips and controllers: blank placeholders, one per name.</summary>
	static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

	/// <summary>
	/// Keyed by the name after alias lookup, so two field names for one object share a single
	/// GameObject.
	/// </summary>
	static Dictionary<string, GameObject> objects;
	/// <summary>
	/// Scripts added through Script, the only ones the wiring pass at the end of Game fills in.
	/// </summary>
	static List<MonoBehaviour> scripts;

	public static void Register()
	{
		// The splash object is built directly, outside the field wiring.
		Host.Register(0, () => new GameObject("splash").AddComponent<splash>());
		// Runs on each load of scene 1, after Host.Load has already cleared the previous scene.
		Host.Register(1, Game);
	}

	static void Game()
	{
		// Made fresh on each build, because an old map would hand back objects that Host.Load has
		// already dropped from the scene.
		objects = new Dictionary<string, GameObject>();
		scripts = new List<MonoBehaviour>();

		var player = Obj("Player");
		player.tag = "Player";
		player.transform.position = new Vector2(0, -52);
		var playerScript = Script<Player>("Player");
		playerScript.force_x = 50;
		playerScript.speed_fall = 5;
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<Animator>();
		// Its half-extent of 20 plus a monster's 20 means they touch only when the centres are
		// under 40 apart on both axes.
		player.AddComponent<CircleCollider2D>().radius = 20;

		Obj("camera").transform.position = new Vector3(0, 0, -353);
		Script<Cam>("camera");
		Obj("planet_menu1").transform.position = new Vector2(180, -100);
		Obj("planet_menu2").transform.position = new Vector2(-90, -220);
		Script<Planet>("planet_menu1");
		Script<Planet>("planet_menu2");

		var logo = Obj("logo");
		logo.transform.position = new Vector2(0, 120);
		Script<Logo>("logo");
		logo.AddComponent<SpriteRenderer>().sprite = Asset<Sprite>("logoFirst");
		// The renderer starts on logoFirst, the same cached asset, so Animator.Step finds it at
		// index 0; frame 5 shows logoMiddle, frame 10 logoLast and frame 15 logoFirst again.
		var frames = new RuntimeAnimatorController { name = "logo", sprites = new[] { Asset<Sprite>("logoFirst"), Asset<Sprite>("logoMiddle"), Asset<Sprite>("logoLast") } };
		logo.AddComponent<Animator>().runtimeAnimatorController = frames;

		// startPause finds this monster at Start; it stays away from the lanes.
		var monster = Obj("monster");
		monster.tag = "Monster";
		monster.transform.position = new Vector2(400, 0);
		// It has no 2D collider, so it never raises a trigger.
		monster.AddComponent<SpringJoint2D>();

		Script<Pause>("pause");
		Script<Home>("resumeHandler");
		Script<startPause>("start_pause");
		Script<Left>("left");
		Script<videoButton>("videoButton");
		Script<videoButton>("videoShop");
		Script<StartGame>("sgHandler");
		Script<continueButton>("continueButton");
		Script<Restart>("restart_button");
		Script<homeButtonLG>("looseHome");
		Script<homeHandlerPause>("homeHandler");
		foreach (var name in shopButtons)
		{
			Script<shop>(name);
		}

		foreach (var name in new[] { "none1", "none2", "none3", "none4", "nonePlayer2", "nonePlayer3", "nonePlayer4", "offSounds", "videoShop", "buy_button" })
		{
			Obj(name).AddComponent<SpriteRenderer>();
		}
		// Text fields are wired to these components by name; a field naming an object without Text
		// gets null.
		foreach (var name in new[] { "oxygen", "scoreText", "bestScore", "scoreLoose", "o2Menu" })
		{
			Obj(name).AddComponent<Text>();
		}
		// The buttons: a collider for taps and a sound source; pause and looseHome make no sound.
		foreach (var name in shopButtons.Concat(new[] { "resumeHandler", "homeHandler", "start_pause", "left", "right", "videoButton", "videoShop", "sgHandler", "continueButton", "restart_button", "instButton", "instBonus" }))
		{
			// Tap reaches only objects with an enabled collider, and the OnMouseDown handlers play
			// through GetComponent<AudioSource>(), so a button without one would throw there.
			Obj(name).AddComponent<BoxCollider>();
			Obj(name).AddComponent<AudioSource>();
		}
		Obj("pause").AddComponent<BoxCollider>();
		// homeButtonLG has no OnMouseDown, so it needs no sound source.
		Obj("looseHome").AddComponent<BoxCollider>();

		// Screens: their objects hide with them.
		Under("menuUI", "shopHandler", "leaderBoard");
		// Parenting means hiding a screen also hides these, through activeInHierarchy.
		Under("shopUI", "unselect_shop", "unselect_shop1", "unselect_shop2", "unselect_shop3", "buy_button", "resumeShop", "none1", "none2", "none3", "none4", "nonePlayer2", "nonePlayer3", "nonePlayer4", "videoShop");
		Under("exitUI", "yes_button", "no_button");
		Under("LG_UI", "restart_button", "looseHome", "videoButton", "scoreLoose", "bestScore");
		Under("AddDie", "continueButton");
		Under("Game_UI", "scoreText", "oxygen");
		foreach (var name in new[] { "shopUI", "exitUI", "LG_UI", "AddDie", "Game_UI", "pause", "pauseUI", "settings", "resume_button", "home_button", "resumeHandler", "homeHandler", "bonusButtons", "pauseCube", "lesson", "leftFinger", "rightFinger" })
		{
			// Inactive objects get no taps and no messages until a script shows them.
			Obj(name).SetActive(false);
		}

		// Prefabs, kept out of the scene.
		var o2 = Prefab("O2");
		o2.tag = "O2";
		Script<O2>("O2").speedDestroy = 5;
		o2.AddComponent<SpriteRenderer>();
		o2.AddComponent<AudioSource>();
		o2.AddComponent<CircleCollider2D>().radius = 20;
		var planets = new GameObject[5];
		var monsters = new GameObject[5];
		for (var i = 0; i < 5; i++)
		{
			planets[i] = Prefab("planet" + (i + 1));
			Script<Planet>(planets[i].name);
			planets[i].AddComponent<SpriteRenderer>();
			monsters[i] = Prefab("monster" + (i + 1));
			monsters[i].tag = "Monster";
			monsters[i].AddComponent<SpringJoint2D>();
			// In the player's lane they meet; 50 to either side they don't.
			if (i % 2 == 0)
			{
				// Example: a monster at the player's x overlaps once |dy| < 40, but one 50 to the
				// side gives |dx| = 50, which is not under 40, so no trigger fires.
				monsters[i].AddComponent<BoxCollider2D>().size = new Vector2(40, 40);
			}
			else
			{
				monsters[i].AddComponent<CircleCollider2D>().radius = 20;
			}
		}
		var rocket = Prefab("rocket");
		rocket.transform.position = new Vector2(0, 160);
		rocket.AddComponent<SpriteRenderer>();
		// Host.Physics moves bodies only while they are active in the scene, so instantiated
		// copies move and the prefab does not.
		rocket.AddComponent<Rigidbody2D>();

		// Every script's public fields, wired by name, as Unity sets them from the scene file.
		foreach (var script in scripts)
		{
			// Runs after every object exists. A field naming an object that was not built above
			// still gets a fresh, empty, active one from Obj.
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.FieldType == typeof(GameObject))
				{
					field.SetValue(script, Obj(field.Name));
				}
				else if (field.FieldType == typeof(GameObject[]))
				{
					// Any GameObject[] field not named planets gets the monsters array.
					field.SetValue(script, field.Name == "planets" ? planets : monsters);
				}
				else if (field.FieldType == typeof(Text))
				{
					field.SetValue(script, Obj(field.Name).GetComponent<Text>());
				}
				else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				{
					// For example, each script's AudioClip field named button gets the same blank
					// clip, so PlayOneShot prints "sound: button".
					field.SetValue(script, Asset(field.FieldType, field.Name));
				}
			}
		}
	}

	/// <summary>The scene's object that a field of that name points at, made at the top on first use.</summary>
	static GameObject Obj(string name)
	{
		string target;
		// One lookup only: "target" becomes "Player", and the result is not looked up again.
		name = alias.TryGetValue(name, out target) ? target : name;
		GameObject found;
		if (!objects.TryGetValue(name, out found))
		{
			// The constructor adds it to Host.scene with no parent.
			found = objects[name] = new GameObject(name);
		}
		return found;
	}

	static GameObject Prefab(string name)
	{
		return Host.Prefab(Obj(name));
	}

	static T Script<T>(string name) where T : MonoBehaviour, new()
	{
		var script = Obj(name).AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	static void Under(string screen, params string[] names)
	{
		foreach (var name in names)
		{
			Obj(name).transform.parent = Obj(screen).transform;
		}
	}

	static T Asset<T>(string name) where T : UnityEngine.Object
	{
		return (T)Asset(typeof(T), name);
	}

	static UnityEngine.Object Asset(Type type, string name)
	{
		UnityEngine.Object asset;
		if (!assets.TryGetValue(name, out asset))
		{
			// Cached by name, so each later request for that name returns this same instance.
			asset = assets[name] = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
		}
		return asset;
	}
}
