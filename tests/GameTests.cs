/*
 * Each test starts from PlayerPrefs emptied by the GameTest constructor, builds a scene through
 * Host and moves time in frames of Time.deltaTime, 0.02 s, so Wait(1) runs 50 frames. Taps, Back
 * and position changes stand in for touches and falls, and results are read from the scene
 * objects, from PlayerPrefs and from the Console text in Output. Internet access is chosen per
 * test by Load's proxy: Nowhere has no listener, Page answers with the schema.org/WebPage marker,
 * and Reply gives a fixed status and body. Only Load with an address waits for the Player's reply.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void SplashLoadsTheGameSceneAfterFiveSeconds()
	{
		// Scene 0 has no Load helper here, so it is loaded directly. Wait(4.9f) is 245 frames and
		// Wait(0.2f) another 10, which brackets the switch at 250 frames, five seconds.
		Host.Load(0);
		Wait(4.9f);
		Assert.NotNull(Find("splash"));
		Wait(0.2f);
		Assert.Null(Find("splash"));
		Assert.True(Shown("menu1"));
	}

	[Fact]
	public void LogoAnimationSpawnsOneRocketThatAStartedRunPushesAway()
	{
		Load();
		Wait(1);
		Assert.Single(Host.Objects, g => g.name == "rocket(Clone)");
		Assert.Equal("logoFirst", Find("logo").GetComponent<SpriteRenderer>().sprite.name);
		var rocket = Find("rocket(Clone)").transform;
		var y = rocket.position.y;
		Wait(1);
		// Before a run starts, the rocket's height stays the same across the second second.
		Assert.Equal(y, rocket.position.y);
		Run();
		Wait(0.1f);
		Assert.True(rocket.position.y > y);
		Assert.Single(Host.Objects, g => g.name == "rocket(Clone)");

		// A second Load rebuilds the scene, and the checks after it show that starting a run there
		// logs no exception and still leaves one rocket.
		Load();
		Run();
		Wait(1);
		Assert.DoesNotContain("Exception", Output);
		Assert.Single(Host.Objects, g => g.name == "rocket(Clone)");
	}

	[Fact]
	public void FirstRunShowsTheLessonThenLaterRunsStartAtOnce()
	{
		Load();
		// Play_before is unset after the constructor's DeleteAll, so this tap counts as a first
		// run, unlike Run(), which sets it first.
		Tap("sgHandler");
		Assert.True(Shown("lesson"));
		Assert.False(Player.startGame);
		Tap("left");
		Assert.False(Shown("lesson"));
		Assert.False(Shown("pauseCube"));
		Assert.True(Player.startGame);
		// The left tap that closes the lesson does not move the player sideways.
		Assert.Equal(0, Find("Player").transform.position.x);
		Assert.Equal(1, PlayerPrefs.GetInt("Play_before"));

		Load();
		Tap("sgHandler");
		Assert.False(Shown("lesson"));
		Assert.False(Shown("menu1"));
		Assert.False(Shown("menuUI"));
		Assert.False(Shown("sgHandler"));
		Assert.True(Shown("Game_UI"));
		Assert.True(Shown("pause"));
		Assert.True(Player.startGame);
		Assert.NotNull(Monster());
	}

	[Fact]
	public void TheRunFallsAndTheLeftButtonSteersUpToTheEdge()
	{
		Load();
		Run();
		var player = Find("Player").transform;
		var y = player.position.y;
		var planet = Find("planet_menu1").transform.position.y;
		Wait(1);
		Assert.True(player.position.y < y);
		Assert.True(Find("camera").transform.position.y < 0);
		Assert.True(Find("planet_menu1").transform.position.y < planet);
		// The score is metres, the depth divided by 100 and rounded: y = -4321 would show "Score:
		// 43m".
		Assert.Equal("Score: " + Mathf.Round(-player.position.y / 100) + "m", TextOf("scoreText"));
		// Host.Tap without Host.Frame, so each step shows at once: one tap moves 50 to the left,
		// and a third tap stops at -100.
		Host.Tap(Find("left"));
		Assert.Equal(-50, player.position.x);
		Host.Tap(Find("left"));
		Host.Tap(Find("left"));
		Assert.Equal(-100, player.position.x);
	}

	[Fact]
	public void OxygenPickupAddsOneToTheSavedMoney()
	{
		PlayerPrefs.SetInt("Money", 7);
		Load();
		Run();
		// Placing the O2 clone on the player and running one frame stands for a pickup.
		Find("O2(Clone)").transform.position = Find("Player").transform.position;
		Host.Frame();
		Assert.Equal(8, PlayerPrefs.GetInt("Money"));
		Assert.Equal("8", TextOf("oxygen"));
		Assert.Equal("8", TextOf("o2Menu"));
	}

	[Fact]
	public void BestScoreIsSavedWhenBeatenAndReported()
	{
		Load();
		Run();
		// 123456 / 100 = 1234.56, which Mathf.Round makes 1235, saved the moment the depth is
		// reached, before any death.
		Fall(-123456);
		Assert.Equal(1235, PlayerPrefs.GetFloat("Best_Score"));
		Die();
		Tap("restart_button");
		Wait(1);
		Assert.Equal(1235, PlayerPrefs.GetFloat("Best_Score"));
		Assert.Equal("1235m", TextOf("bestScore"));
		Tap("pause");
		Tap("homeHandler");
		Tap("leaderBoard");
		// The best score, kept across the restart, is what the leaderboard line reports.
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: best 1235", Output);
	}

	[Theory]
	[InlineData(null, -2000, false)]
	[InlineData("page", -2000, true)]
	[InlineData("page", -1000, false)]
	[InlineData("portal", -2000, false)]
	public void DeathOpensTheContinueOfferOnlyPast15mWithThePageMarker(string internet, float depth, bool offer)
	{
		// null keeps the Nowhere proxy. "portal" answers 200 with a page lacking the marker, so a
		// successful reply alone does not enable the offer.
		Load(internet == "page" ? Page : internet == "portal" ? Reply("200 OK", "<html><body>Sign in to the network</body></html>") : null);
		Run();
		// -2000 is 20 m and -1000 is 10 m, on either side of the 15 m the name gives.
		Fall(depth);
		Die();
		Assert.False(Player.startGame);
		Assert.False(Shown("Game_UI"));
		Assert.True(Shown("pauseCube"));
		Assert.Equal(offer, Shown("AddDie"));
		Assert.Equal(!offer, Shown("LG_UI"));
		// The shop's video button takes taps only when the marker page was reached.
		Assert.Equal(internet == "page", Find("videoShop").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void AnInterstitialShowsOnceTheDeathsReachFourOrFive()
	{
		Load(Page);
		// Five deaths have passed with no interstitial loaded.
		Player.dead = 5;
		Run();
		Die();
		Assert.Contains("ad: interstitial", Output);
		Assert.Equal(0, Player.dead);
	}

	[Fact]
	public void ContinueShowsAVideoThenResumesAtTheScoresSpeedAndOnlyOnce()
	{
		Load(Page);
		Run();
		Fall(-5000);
		Die();
		Tap("continueButton");
		Assert.Contains("ad: rewarded video", Output);
		Assert.False(Shown("AddDie"));
		// One frame plus 2.9 s is still paused, and 0.2 s more has resumed, so play comes back
		// about three seconds after the video.
		Host.Frame();
		Wait(2.9f);
		Assert.False(Player.startGame);
		Wait(0.2f);
		Assert.True(Player.startGame);
		Assert.True(Shown("Game_UI"));
		// At 50 m the resumed fall speed is 7.
		Assert.Equal(7, Player.speed_fall);
		// A second death in the same run skips the offer and goes to the loss screen.
		Die();
		Assert.True(Shown("LG_UI"));
		Assert.False(Shown("AddDie"));
	}

	[Fact]
	public void VideoRewardGives25AndHoldsTheShopVideoFor120Seconds()
	{
		PlayerPrefs.SetInt("Money", 100);
		Load(Page);
		Run();
		Die();
		Assert.True(Shown("videoButton"));
		Tap("videoButton");
		// The reward is not added on the tap itself but within the next 0.1 s.
		Assert.Equal(100, PlayerPrefs.GetInt("Money"));
		Wait(0.1f);
		Assert.Equal(125, PlayerPrefs.GetInt("Money"));
		Assert.Equal("125", TextOf("o2Menu"));
		Assert.False(Shown("videoButton"));
		Tap("looseHome");
		Tap("shopHandler");
		// Output is cut from this length on, so only the shop's own ad lines are checked.
		var shown = Output.Length;
		Tap("videoShop");
		// A red value of 0.5 marks the shop video as dimmed after use.
		Assert.Equal(0.5f, Find("videoShop").GetComponent<SpriteRenderer>().color.r);
		// At 119 s the dimmed button still shows no ad; at 120.1 s it is bright and shows one
		// again.
		Wait(119);
		Tap("videoShop");
		Assert.DoesNotContain("ad:", Output.Substring(shown));
		Wait(1.1f);
		Assert.Equal(1, Find("videoShop").GetComponent<SpriteRenderer>().color.r);
		Tap("videoShop");
		Assert.Contains("ad: rewarded video", Output.Substring(shown));
	}

	[Fact]
	public void RestartGoesBackToTheTopWithTheRunGoing()
	{
		Load();
		Run();
		Fall(-3000);
		Die();
		Tap("restart_button");
		Assert.Equal(0, Player.score);
		// A restart puts the player back at y -52 with the camera at 0 and the score cleared.
		Assert.Equal(-52, Find("Player").transform.position.y);
		Assert.Equal(0, Find("camera").transform.position.y);
		Assert.True(Player.startGame);
		Assert.False(Shown("LG_UI"));
		Assert.False(Shown("pauseCube"));
		Assert.True(Shown("Game_UI"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void HomeFromTheLossScreenShowsTheMenuForANewRun(bool back)
	{
		Load();
		Run();
		Die();
		if (back)
		{
			Back();
		}
		else
		{
			Tap("looseHome");
		}
		// Both paths are followed by one more frame before the menu is checked.
		Host.Frame();
		Assert.False(Shown("LG_UI"));
		Assert.True(Shown("menuUI"));
		Assert.True(Shown("menu1"));
		Assert.True(Shown("sgHandler"));
		// Leaving to the menu removes the run's monster, and the next start spawns a new one.
		Assert.Null(Monster());
		Tap("sgHandler");
		Assert.True(Player.startGame);
		Assert.NotNull(Monster());
	}

	[Fact]
	public void PauseResumeStartAgainAndHomeFromPause()
	{
		Load();
		Run();
		Tap("pause");
		Assert.True(Shown("pauseUI"));
		Assert.False(Player.startGame);
		Tap("resumeHandler");
		Assert.True(Shown("pause"));
		Assert.False(Shown("pauseCube"));
		Tap("start_pause");
		Assert.True(Player.startGame);
		Assert.False(Shown("start_pause"));
		// During play, Back pauses the run as the pause button does.
		Back();
		Assert.True(Shown("pauseUI"));
		Assert.False(Player.startGame);
		Tap("homeHandler");
		Host.Frame();
		Assert.False(Shown("pauseUI"));
		Assert.True(Shown("menu1"));
		Assert.True(Shown("menuUI"));
		Assert.Null(Monster());
	}

	[Fact]
	public void ShopSellsOutfitsForOneHundredAndWearsTheChoice()
	{
		PlayerPrefs.SetInt("Money", 50);
		Load();
		Tap("shopHandler");
		Assert.Equal(0, Find("Player").GetComponent<SpriteRenderer>().color.a);
		Tap("unselect_shop2");
		Assert.Equal("select", Find("none3").GetComponent<SpriteRenderer>().sprite.name);
		// With 50 money the price of 100 can't be paid, so the buy button is dimmed and the tap
		// saves nothing.
		Assert.Equal(0.5f, Find("buy_button").GetComponent<SpriteRenderer>().color.r);
		Tap("buy_button");
		Assert.Equal(0, PlayerPrefs.GetInt("Player3"));
		PlayerPrefs.SetInt("Money", 250);
		// One frame after the money changes, the button is no longer dimmed.
		Host.Frame();
		Assert.NotEqual(0.5f, Find("buy_button").GetComponent<SpriteRenderer>().color.r);
		Tap("buy_button");
		Tap("buy_button");
		Assert.Equal(1, PlayerPrefs.GetInt("Player3"));
		// Two taps cost only 100, 250 to 150, and Player3 is recorded as owned.
		Assert.Equal(150, PlayerPrefs.GetInt("Money"));
		Assert.Equal("Player3", Find("nonePlayer3").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0.5f, Find("buy_button").GetComponent<SpriteRenderer>().color.r);
		Tap("unselect_shop");
		Tap("buy_button");
		// Buying with the first outfit selected takes no money.
		Assert.Equal(150, PlayerPrefs.GetInt("Money"));
		Tap("unselect_shop1");
		Tap("resumeShop");
		Assert.Equal("p1", Find("Player").GetComponent<SpriteRenderer>().sprite.name);
		Tap("shopHandler");
		Tap("unselect_shop2");
		Tap("resumeShop");
		Assert.Equal("p3", Find("Player").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, Find("Player").GetComponent<SpriteRenderer>().color.a);
		Assert.True(Shown("menuUI"));

		Load();
		Assert.Equal("p3", Find("Player").GetComponent<SpriteRenderer>().sprite.name);
		// The p3 outfit, chosen before the reload, comes back with its collider offset of 0.69;
		// switching away sets it to 0.
		Assert.Equal(0.69f, Find("Player").GetComponent<CircleCollider2D>().offset.y);
		Assert.Equal("select", Find("none3").GetComponent<SpriteRenderer>().sprite.name);
		Tap("shopHandler");
		Tap("unselect_shop");
		Tap("resumeShop");
		Assert.Equal(0, Find("Player").GetComponent<CircleCollider2D>().offset.y);
	}

	[Fact]
	public void LeaderboardButtonSignsInAndShowsTheBoard()
	{
		Load();
		Tap("leaderBoard");
		Assert.Contains("Play Games: signed in", Output);
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: best", Output);
	}

	[Fact]
	public void BackOnTheMenuAsksBeforeQuitting()
	{
		Load();
		Back();
		Assert.True(Shown("exitUI"));
		Assert.False(Shown("menuUI"));
		Tap("no_button");
		Assert.False(Shown("exitUI"));
		Assert.True(Shown("menuUI"));
		Assert.False(Host.Quit);
		Back();
		Tap("yes_button");
		Assert.Contains("Play Games: signed out", Output);
		Assert.True(Host.Quit);
	}

	[Fact]
	public void SoundsOffSilencesTheListedButtons()
	{
		// Sounds = 1 means off, shown by the offSoundss sprite; none of the buttons tapped then
		// logs a "sound:" line.
		PlayerPrefs.SetInt("Sounds", 1);
		Load();
		Assert.Equal("offSoundss", Find("offSounds").GetComponent<SpriteRenderer>().sprite.name);
		foreach (var name in new[] { "shopHandler", "unselect_shop1", "buy_button", "resumeShop", "leaderBoard", "sgHandler", "left", "pause", "resumeHandler", "homeHandler" })
		{
			Tap(name);
		}
		Assert.DoesNotContain("sound:", Output);
		PlayerPrefs.SetInt("Sounds", 0);
		Load();
		Tap("shopHandler");
		Assert.Contains("sound: button", Output);
	}

	[Fact]
	public void InternetCheckReadsTheFirst80CharactersOfAPage()
	{
		Load();
		var page = Player.GetHtmlFromUri(Page);
		// A reachable page gives exactly 80 characters; a 500 reply or a port with no listener
		// gives an empty string.
		Assert.Equal(80, page.Length);
		Assert.Contains("schema.org/WebPage", page);
		Assert.Equal("", Player.GetHtmlFromUri(Reply("500 Internal Server Error", "")));
		Assert.Equal("", Player.GetHtmlFromUri(Nowhere));

		// This proxy accepts connections but never answers, and Load with one frame still has to
		// return within five seconds.
		WebRequest.DefaultWebProxy = new WebProxy(Listen(listener => Thread.Sleep(Timeout.Infinite)), true);
		var watch = Stopwatch.StartNew();
		Host.Load(1);
		Host.Frame();
		Assert.True(watch.Elapsed.TotalSeconds < 5);
	}
}
