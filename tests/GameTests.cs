using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	// The app as at launch (prefs, flags and shared counts), in a freshly loaded scene.
	void Start(string scene)
	{
		output.GetStringBuilder().Clear();
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		AppController.isRemover = AppController._isDialogue = false;
		ColObj.count = BBmatchBall.count = SplacedObj.count = 0;
		Host.Load(scene);
	}

	static void Play(params string[] lines)
	{
		foreach (var line in lines) Host.Play(line);
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static T Get<T>(string name) => Find(name).GetComponent<T>();
	static GameObject Child(string name, int i) => Find(name).transform.GetChild(i).gameObject;

	// The drawing's pixel under screen point x, y (the page spans 512..767 x 232..487).
	static Color Pixel(float x, float y) => Get<SpriteRenderer>("drawing").sprite.texture.GetPixel((int)x - 512, (int)y - 232);

	static string[] Drag(float x, float y, float toX, float toY) => new[] { $"down {x} {y}", $"move {toX} {toY}", "up" };

	[Fact]
	public void PipeDragsAndEasesBackUntilTheBathroomStateChanges()
	{
		Start("bathroom");
		var pipe = Find("pipe").transform;
		Play("down 340 260", "move 500 360");
		Assert.Equal(-1.4f, pipe.position.x, 3);
		Play("up", "wait 1");
		Assert.InRange(pipe.position.x, -3f, -2.5f);
		Play("send bathroom changeState");
		Assert.Equal("animator on bathroom=6", Get<Animator>("bathroom").ToString());
		var before = pipe.position;
		var at = Camera.main.WorldToScreenPoint(before);
		Play(Drag((int)at.x, (int)at.y, 600, 600));
		Play("wait 1");
		Assert.Equal(before, pipe.position);
	}

	[Fact]
	public void DesignSizesScaleToTheScreenAndBack()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		try
		{
			Assert.Equal(960f, AppController.getMWidth(640), 3);
			Assert.Equal(640f, AppController.getRWidth(960), 3);
			Assert.Equal(540f, AppController.getMHeight(360), 3);
			Assert.Equal(360f, AppController.getRHeight(540), 3);
		}
		finally
		{
			Screen.width = 1280;
			Screen.height = 720;
		}
	}

	[Fact]
	public void TapPaintsABrushSpotAndTheOutlineStays()
	{
		Start("coloring");
		Assert.Equal(Color.white, Pixel(600, 400));
		Play("down 600 400", "up", "down 522 242", "up");
		Assert.Equal(Color.cyan, Pixel(600, 400));
		Assert.Equal(Color.cyan, Pixel(600 + 18, 400));
		Assert.Equal(Color.white, Pixel(600 + 24, 400));
		// A spot clipped by the page's corner keeps the brush's round shape.
		Assert.Equal(Color.cyan, Pixel(522, 242));
		Assert.Equal(Color.white, Pixel(537, 257));
		Assert.Equal(Color.black, Pixel(512, 242));
	}

	[Fact]
	public void DragPaintsAContinuousStrokeAndEachStrokeStandsAlone()
	{
		Start("coloring");
		Play("down 560 300", "move 600 300", "move 700 420", "wait 0.2", "up");
		for (int i = 0; i <= 20; i++) Assert.Equal(Color.cyan, Pixel(600 + 5 * i, 300 + 6 * i));
		Assert.Equal(Color.white, Pixel(681, 334));
		Play("down 720 250", "move 725 250", "move 730 250", "up");
		Assert.Equal(Color.cyan, Pixel(730, 250));
		Assert.Equal(Color.white, Pixel(715, 335));
	}

	[Fact]
	public void RemoverClearsASpotAndAnOpenDialogBlocksPainting()
	{
		Start("coloring");
		Play("down 600 400", "up");
		AppController.isRemover = true;
		Play("down 600 410", "up");
		Assert.Equal(0f, Pixel(600, 395).a);
		Assert.Equal(Color.cyan, Pixel(600, 385));
		AppController.isRemover = false;
		AppController._isDialogue = true;
		Play("down 680 300", "move 690 300", "up");
		Assert.Equal(Color.white, Pixel(680, 300));
	}

	[Fact]
	public void SwatchChoosesThePaintColour()
	{
		Start("coloring");
		Play("down 1140 560", "up");
		Assert.Equal(Color.red, AppController.c);
		Assert.True(Get<AudioSource>("swatch0").isPlaying);
		Play("down 600 400", "up");
		Assert.Equal(Color.red, Pixel(600, 400));
	}

	[Fact]
	public void CloseHidesItsDialogAndQuitEndsTheRun()
	{
		Start("coloring");
		var dialog = Find("dialog");
		Play("down 140 560", "up");
		Assert.False(dialog.activeSelf);
		Assert.False(Engine.quit);
		Play("down 140 60");
		Assert.True(Engine.quit);
	}

	static void PlayBasketball(Action whenSixPlaced = null)
	{
		for (int x = 140; x <= 1140; x += 200) Play(Drag(x, 110, x, 510));
		Play("wait 0.1");
		whenSixPlaced?.Invoke();
		Play("down 640 260", "up");
		for (int x = 140; x <= 1140; x += 200) Play(Drag(x, 110, x, 510));
	}

	[Fact]
	public void TwelveBallsEndTheLevelWithCoinsAndAnAd()
	{
		Start("basketball");
		while (Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) Chartboost.showInterstitial(CBLocation.GameLoopEnd);
		PlayBasketball(() =>
		{
			Assert.Equal(Find("match0").transform.position, Find("ball0").transform.position);
			Assert.True(Find("stars").activeSelf);
			Assert.True(Get<Collider2D>("done").enabled);
			Assert.True(Get<Animator>("done").enabled);
		});
		Assert.True(Get<SpriteRenderer>("net5").enabled);
		Assert.False(Get<SpriteRenderer>("netBall5").enabled);
		Play("wait 1.9");
		Assert.Equal("basketball", SceneManager.GetActiveScene().name);
		Play("wait 0.2");
		Assert.Equal("levelSelect", SceneManager.GetActiveScene().name);
		Assert.Equal("coins=30", Engine.Prefs);
		Assert.Contains("AdMob: interstitial is not ready yet", output.ToString());
		Assert.True(Chartboost.hasInterstitial(CBLocation.GameLoopEnd));

		// Played again in the same app run: the first six only show the stars again.
		Host.Load("basketball");
		PlayBasketball(() =>
		{
			Play("wait 2.1");
			Assert.Equal("basketball", SceneManager.GetActiveScene().name);
		});
		Play("wait 2.1");
		Assert.Equal("coins=60", Engine.Prefs);
		Assert.Contains("Chartboost interstitial shown", output.ToString());
		Assert.False(Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
	}

	[Fact]
	public void BallLetGoElsewhereEasesBack()
	{
		Start("basketball");
		var hint = Find("ballHint");
		Play(Drag(140, 110, 440, 310));
		Assert.False(hint);
		Assert.False(Get<Animator>("basketball").enabled);
		Play("wait 2");
		var ball = Find("ball0").transform.position;
		Assert.InRange(ball.x, -5f, -4.95f);
		Assert.InRange(ball.y, -2.5f, -2.45f);
		Assert.True(Get<Collider2D>("ball0"));
	}

	[Fact]
	public void TappedItemAnimatesAndSevenEventsSetTheBasketballState()
	{
		Start("basketball");
		var hint = Child("item0", 0);
		Play("down 140 660", "up");
		Assert.False(hint);
		Assert.True(Get<Animator>("item0").enabled);
		Assert.True(Get<AudioSource>("item0").isPlaying);
		for (int i = 0; i < 6; i++) Play("send item0 UpdateCount");
		Assert.Equal(0, Get<Animator>("basketball").GetInteger("basketball"));
		Play("send item0 UpdateCount");
		Assert.Equal(1, Get<Animator>("basketball").GetInteger("basketball"));
	}

	[Fact]
	public void PoolObjectsAndPlacedItemsCompleteTheLevel()
	{
		Start("pool");
		for (int i = 0; i < 6; i++) Play($"down {90 + 100 * i} 660", "up", $"send object{i} UpdateCount");
		Assert.False(Find("objectHint"));
		Assert.True(Get<Animator>("object5").enabled);
		Assert.Null(Get<Collider2D>("object5"));
		Assert.Equal(1, Get<Animator>("pool").GetInteger("pool"));
		for (int x = 140; x <= 540; x += 100) Play($"down {x} 60", $"move {x} 160", $"move {x} 260", "up");
		Assert.Equal(Find("place4").transform.position, Find("item4").transform.position);
		Assert.True(Find("stars").activeSelf);
		Assert.Null(Find("done"));
		Play("wait 1");
		Assert.Equal("cleanpool=2 coins=10", Engine.Prefs);
		Assert.Null(Find("cleanPanel"));
		Assert.NotNull(Find("done"));
	}

	[Fact]
	public void VacuumWorksWhileHeldAndAnimationEventsReachThePool()
	{
		Start("pool");
		Play("down 1140 60");
		Assert.True(Get<Animator>("vacuumTube").enabled);
		Assert.True(Get<AudioSource>("vacuum").isPlaying);
		Play("up");
		Assert.False(Get<Animator>("vacuumTube").enabled);
		Assert.False(Get<AudioSource>("vacuum").isPlaying);
		Play("send pool nextStart", "send pool StopAnim");
		Assert.Equal("animator off poolState=1", Get<Animator>("pool").ToString());
	}

	[Fact]
	public void StepsStoreTheChosenUmbrellaAndShowTheCleanPool()
	{
		Start("pool");
		Play("down 1140 660", "up");
		Assert.Null(Find("poolView"));
		Play("send umbrellaButton1 setumberella");
		Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(i => Child("umbrellas", i).activeSelf));
		Play("down 1140 660", "up");
		Assert.Null(Find("umbrellaPanel"));
		Assert.Equal("cleanpool=1 umb=1", Engine.Prefs);
		Assert.Equal(new[] { true, false, true, false, true, true }, Enumerable.Range(0, 6).Select(i => Child("water", i).activeSelf));
		Assert.False(Get<Animator>("water").enabled);
		Assert.True(Child("water", 5).GetComponent<Animator>().enabled);
		Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(i => Child("umbrellaSpot", i).activeSelf));
		Host.Load("pool");
		Assert.True(Child("umbrellaSpot", 0).activeSelf);
		Assert.False(PlayerPrefs.HasKey("umb"));
	}

	[Fact]
	public void CoinsUnlockALevelOnlyWhenThereAreEnough()
	{
		Start("levelSelect");
		PlayerPrefs.SetInt("coins", 20);
		Play("send lock coinsCheck");
		Assert.Equal("20", Get<Text>("coins").text);
		Assert.True(Find("noCoins").activeSelf);
		Assert.False(Get<Button>("level2").interactable);
		Assert.Equal("coins=20", Engine.Prefs);
		PlayerPrefs.SetInt("coins", 50);
		Play("send lock coinsCheck");
		Assert.Equal("coins=20 level2=1", Engine.Prefs);
		Assert.Equal("20", Get<Text>("coins").text);
		Assert.True(Get<Button>("level2").interactable);
		Assert.Null(Find("lock"));
		Assert.False(Find("level2").transform.GetChild(0).GetChild(0).gameObject.activeSelf);
		Host.Load("levelSelect");
		Play("wait 0.1");
		Assert.True(Get<Button>("level2").interactable);
		Assert.Null(Find("lockIcon"));
	}

	[Fact]
	public void CloseButtonsCloseTheirDialogs()
	{
		Start("levelSelect");
		Play("send lock coinsCheck");
		var noCoins = Find("noCoins");
		AppController._isDialogue = true;
		Play("send noCoinsClose close");
		Assert.False(noCoins.activeSelf);
		Assert.False(AppController._isDialogue);
		var info = Find("info");
		AppController._isDialogue = true;
		Play("send infoClose closeDialouge");
		Assert.False(info.activeSelf);
		Assert.False(AppController._isDialogue);
		Assert.Equal(new[] { true, true, true, true, false, false }, Enumerable.Range(0, 6).Select(i => info.transform.GetChild(i).gameObject.activeSelf));
	}

	[Fact]
	public void SceneStartLogsItsName()
	{
		Start("levelSelect");
		Play("wait 0.1");
		Assert.Contains("Firebase Analytics event: levelSelect\nlevelSelect\n", output.ToString());
	}

	[Fact]
	public void AppLovinPreloadsUnlessAdsWereRemoved()
	{
		Start("levelSelect");
		Play("wait 0.1", "send AppLovin onAppLovinEventReceived HIDDENINTER");
		Assert.Equal(2, output.ToString().Split("AppLovin is loaded").Length - 1);
		Start("levelSelect");
		PlayerPrefs.SetInt("RemoveAds", 1);
		Play("wait 0.1");
		Assert.DoesNotContain("LOADEDINTER", output.ToString());
	}
}
