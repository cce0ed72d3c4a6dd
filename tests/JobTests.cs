// One test a job, run the way the start runs the scripts.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : World
{
	/// <summary>
	/// Console input is set to one "show" line before Program.Main runs. The asserted log parts
	/// cover plugin calls, scene load, tracking, the printed hierarchy and the music. The second
	/// run follows Engine.Reset but keeps the same PlayerPrefs file, so the first launch is already
	/// recorded and GPGSLogin must not appear.
	/// </summary>
	[Fact]
	public void StartOpensHomeAndLogsInOnTheFirstLaunchOnly()
	{
		Console.SetIn(new StringReader("show\n"));
		Program.Main();
		string first = Output();
		foreach (string part in new[] { "PluginScript.hidePub()", "Scene loaded: HomeWP8", "PluginScript.track(home)",
			"PluginScript.showPub()", "PluginScript.showPromo()", "PluginScript.startAsk4Rate()", "PluginScript.GPGSLogin()",
			"\nUIRootMain\n", "  ButtonPlay\n", "MusicManager music HomeMusic playing" })
			Assert.Contains(part, first);
		// On this build the home screen must show ButtonGameServices, and ButtonGameCenter must be
		// absent.
		Assert.DoesNotContain("ButtonGameCenter", first);
		Assert.DoesNotContain("UIRootPlayersAmount", first);

		Engine.Reset();
		Console.SetIn(new StringReader(""));
		Program.Main();
		Assert.DoesNotContain("GPGSLogin", Output());
	}

	[Fact]
	public void PlayOpensThePlayerCountAndQuitYesQuits()
	{
		Open("Loading");
		Run("click ButtonPlay");
		Assert.True(Shown("UIRootPlayersAmount") && Shown("ButtonBack") && !Shown("UIRootMain"));
		// The first escape goes from the player-count root back to the main root. The second opens
		// the quit dialog, where ButtonQuitYes sets Application.quit and logs the quit.
		Run("key escape", "key escape", "click ButtonQuitYes");
		Assert.True(Application.quit);
		Assert.Contains("Application.Quit", Output());
	}

	[Fact]
	public void NamesArePrefilledUpperCasedAndSavedOnStart()
	{
		// The stored lower-case "ann" must come back upper-cased in the first field. The Hand
		// marker is hidden on that filled field and shown on the empty second one.
		Prefs("playerName1=ann");
		Open("Loading");
		Run("click ButtonPlay", "click ButtonPlayer2");
		Assert.Equal("ANN", Get<UIInput>("InputPlayer1").text);
		Assert.False(Find("InputPlayer1").transform.FindChild("Hand").gameObject.active);
		Assert.True(Find("InputPlayer2").transform.FindChild("Hand").gameObject.active);
		Assert.False(Shown("InputPlayer3"));

		// Starting while the second name is still empty must show LabelError and stay in this
		// scene.
		Run("click ButtonStart");
		Assert.True(Shown("LabelError"));

		// Typing into a field upper-cases the text and moves the selection to the next field. This
		// is why the next command can type straight into InputPlayer2.
		Run("type InputPlayer1 zoe");
		Assert.Equal("ZOE", Get<UIInput>("InputPlayer1").text);
		Assert.Equal(Find("InputPlayer2"), UICamera.selectedObject);
		Run("type InputPlayer2 bob", "click ButtonStart");
		Assert.Contains("Scene loaded: BallSelection", Output());
		// Both names reach GlobalVariables in field order, and each is saved under playerName plus
		// its one-based index.
		Assert.Equal(new[] { "ZOE", "BOB" }, GlobalVariables.Instance().PlayerNames);
		Assert.Equal("BOB", PlayerPrefs.GetString("playerName2"));
	}

	[Fact]
	public void KeyboardTypesIntoTheSelectedFieldAndThePopupSetsTheFieldCount()
	{
		Open("Loading");
		Run("click ButtonPlay", "click ButtonPlayer4");
		// With four players the keyboard holds 36 key children. ButtonH and Button9 share the x of
		// -64 and lie 256 apart in y.
		Assert.Equal(36, Find("Keyboard").transform.Cast<Transform>().Count());
		Assert.Equal("(-64, -64, 0)", Find("ButtonH").transform.localPosition.ToString());
		Assert.Equal("(-64, -320, 0)", Find("Button9").transform.localPosition.ToString());

		// Typing into InputPlayer3 moves the selection to InputPlayer4, so the on-screen K key
		// writes there.
		Run("type InputPlayer3 x", "click ButtonK");
		Assert.Equal("K", Get<UIInput>("InputPlayer4").text);

		// "popup 2" leaves exactly two fields shown. A count of 5 on a four-player screen must
		// throw UnityException.
		Run("popup 2");
		Assert.True(Shown("InputPlayer2"));
		Assert.False(Shown("InputPlayer3"));
		Assert.Throws<UnityException>(() => Run("popup 5"));
	}

	[Fact]
	public void EachPlayerPicksABallAndDoneOpensTheGame()
	{
		// The names are set directly, so the scene opens without going through name entry.
		GlobalVariables.Instance().PlayerNames = new[] { "ANN", "BOB" };
		Open("BallSelection");
		Assert.Equal("Player : [FF0000]ANN[-]", Get<UILabel>("LabelPlayerName").text);
		Assert.False(Shown("ButtonDone"));

		// With the stub camera on the 800x480 screen, a tap at (160, 120) lands 240 left of and
		// 120 below the camera centre and picks MarbleBlack. The tap at (10, 400) must hit no
		// ball, so only one select sound is counted.
		Run("tap 160 120", "tap 10 400");
		Assert.Equal("MarbleBlack", Get<Renderer>("SelectedBall").material.name);
		Assert.Equal(1, Count(Output(), "PlaySound select"));

		// ButtonNext moves to the second player and resets the preview to BallBase. Being the last
		// player, it swaps ButtonNext for ButtonDone.
		Run("click ButtonNext");
		Assert.Equal("Player : [FF0000]BOB[-]", Get<UILabel>("LabelPlayerName").text);
		Assert.Equal("BallBase", Get<Renderer>("SelectedBall").material.name);
		Assert.True(Shown("ButtonDone") && !Shown("ButtonNext"));

		Run("tap 480 120", "click ButtonDone");
		// Materials are stored per player in pick order, and Done loads the game scene.
		Assert.Equal(new[] { "MarbleBlack", "SpecularBlue" }, GlobalVariables.Instance().PlayerMaterials.Select(m => m.name));
		Assert.Contains("Scene loaded: Bowling003", Output());
	}

	[Fact]
	public void HighScoresShowTheStoredScoresBestFirstPaddedToTwentyRows()
	{
		// BOB is stored at index 1 but scores higher, so he must be listed first.
		Prefs("highscore0_name=ANN", "highscore0_score=120", "highscore0_date=2026-12-01",
			"highscore1_name=BOB", "highscore1_score=250", "highscore1_date=2026-12-02");
		Open("Loading");
		// The screen is opened, closed and reopened, yet the grid must hold exactly 20 rows, not
		// 40. Unused rows show "---" for name and score.
		Run("click ButtonHighScores", "click ButtonBack", "click ButtonHighScores");
		ItemHighScore[] rows = Find("Grid").transform.Cast<Transform>().Select(t => t.GetComponent<ItemHighScore>()).ToArray();
		Assert.Equal(20, rows.Length);
		Assert.Equal("#1 : [00FF80]BOB[-]", rows[0].LabelName.text);
		Assert.Equal("Score : [FF0080]250[-]", rows[0].LabelScore.text);
		Assert.Equal("Date : 2026-12-02", rows[0].LabelDate.text);
		Assert.Equal("#2 : [00FF80]ANN[-]", rows[1].LabelName.text);
		Assert.Equal("#3 : [00FF80]---[-]", rows[2].LabelName.text);
		Assert.Equal("#20 : [00FF80]---[-]", rows[19].LabelName.text);
		Assert.Equal("Score : ---", rows[19].LabelScore.text);
	}

	[Fact]
	public void FrenchMachineGetsTheFrenchTextsAndSizes()
	{
		Environment.SetEnvironmentVariable("LANG", "fr_FR.UTF-8");
		Open("Loading");
		// French shrinks the title to 0.9 on x, compared to three decimals.
		Assert.Equal(0.9f, Find("LabelTitle").transform.localScale.x, 3);
		Run("click ButtonShare");
		Assert.Matches(@"PluginScript\.share\(Je joue à Bowling, un jeu de bowling\. Essaie-le : http\S+, Bowling, Bowling, http", Output());
		Run("click ButtonPlay", "click ButtonPlayer1");
		Assert.Equal("Joueur 1", Get<UIInput>("InputPlayer1").defaultText);

		// The language file is written, loaded and deleted before GetText is called. The
		// translation must therefore be held in memory once loaded.
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", "string-last.txt");
		File.WriteAllText(file, "msgid \"Play\"\nmsgstr \"Jouer\"");
		TextManager.LoadLanguage("string-last");
		File.Delete(file);
		Assert.Equal("Jouer", TextManager.GetText("Play"));
	}

	[Fact]
	public void SocialAndPromoButtonsCallThePluginAndOpenTheirLinks()
	{
		Open("Loading");
		// Discards what the scene load printed, so the next Output holds only the button clicks.
		Output();
		Run("click ButtonMoreGames", "click ButtonOtherGames", "click ButtonFacebook", "click ButtonNews", "click ButtonShare", "click ButtonStoreLink");
		string output = Output();
		foreach (string part in new[] { "showMoreGames()", "submitAchievement(ACHIEVEMENT_ID_MOREGAMES, 100)", "showOtherGames()",
			"OpenURL https://m.facebook.com/", "submitAchievement(ACHIEVEMENT_ID_SOCIAL, 100)", "showNews()",
			"submitAchievement(ACHIEVEMENT_ID_NEWS, 100)", "PluginScript.share(", "submitAchievement(ACHIEVEMENT_ID_SHARE, 100)",
			"OpenURL market://details?id=" })
			Assert.Contains(part, output);

		PromoOtherBowling promo = Get<PromoOtherBowling>("ButtonPromo");
		Run("click ButtonPromo");
		// The Xmas link must appear exactly when the button shows the Xmas texture. This holds
		// whichever texture the promo picked.
		Assert.Equal(promo.btnTexture.mainTexture == promo.texBowlingXmas, Output().Contains(".XMas&"));

		Run("click ButtonGameServices", "click ButtonLeaderboards");
		Assert.True(Shown("UIGameServices"));
		output = Output();
		Assert.Contains("PluginScript.track(Home/GameServices)", output);
		Assert.Contains("PluginScript.showLeaderboardAchievements()", output);
	}

	[Fact]
	public void CountsSubmitTheirAchievementOnlyWhenLandingOnAThresholdAndPersist()
	{
		// The counters start from an empty prefs file, so this is a first launch.
		Assert.True(Common.firstLaunch());
		Common.setFirstLaunch();
		Common.addGameLaunchedCount();
		Common.addTutoShowCount();
		for (int i = 0; i < 10; i++) {
			Common.addGameFinishedCount();
			Common.addSpareCount();
			Common.addStrikeCount();
		}
		string output = Output();
		// Ten calls per counter give six submissions, one each at counts 1 and 10; counts 2 to 9
		// submit nothing.
		Assert.Equal(6, Count(output, "submitAchievement"));
		foreach (string id in new[] { "FINISHED1", "FINISHED10", "SPARE1", "SPARE10", "STRIKE1", "STRIKE10" })
			Assert.Contains("(ACHIEVEMENT_ID_" + id + ", 100)", output);

		// After Reset the counts come back from the same prefs file.
		Engine.Reset();
		Assert.False(Common.firstLaunch());
		Assert.Equal(new[] { 1, 1, 10, 10, 10 }, new[] { Common.getGameLaunchedCount(), Common.getTutoShowCount(),
			Common.getGameFinishedCount(), Common.getSpareCount(), Common.getStrikeCount() });
		// The stored count is 9999, so one more call lands on 10000 and submits that achievement.
		PlayerPrefs.SetInt("strikecount", 9999);
		Common.addStrikeCount();
		Assert.Contains("(ACHIEVEMENT_ID_STRIKE10000, 100)", Output());
	}

	[Fact]
	public void NumbersAndTimesAreFormatted()
	{
		Assert.Equal("007", Common.int2String000(7));
		Assert.Equal("0042", Common.int2String0000(42));
		// Values outside the padded width are rejected rather than widened.
		Assert.Throws<ArgumentOutOfRangeException>(() => Common.int2String000(1000));
		Assert.Throws<ArgumentOutOfRangeException>(() => Common.int2String0000(-1000));
		// For example, 125.678 seconds is 2 minutes 5.678 seconds, shown as 02:05.67 with the
		// hundredths cut, not rounded. 3725 seconds gives 62 minutes with no hour field.
		Assert.Equal("02:05.67", Common.FormatSeconds(125.678f, true));
		Assert.Equal("62:05", Common.FormatSeconds(3725f, false));
		int[] shuffled = Common.RandomizeIntArray(new[] { 1, 2, 3, 4, 5 });
		// Sorting the result must give back the input, so the shuffle only reorders the values.
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, shuffled.OrderBy(n => n));
	}

	[Fact]
	public void MusicOutlivesSceneLoadsAndFadesOut()
	{
		Open("Loading");
		MusicManager music = MusicManager.Instance;
		// Loading the scene again must keep the same MusicManager and one object each of
		// MusicManager and IOSLocalNotif, not duplicates.
		Open("Loading");
		Assert.Same(music, MusicManager.Instance);
		Assert.Single(Engine.objects, g => g.name == "MusicManager");
		Assert.Single(Engine.objects, g => g.name == "IOSLocalNotif");

		AudioSource audio = music.GetComponent<AudioSource>();
		music.FadeOutHomeMusic();
		// One second into the fade the volume is partway down. PlayMusic brings it back to full
		// within 0.1 seconds.
		Run("wait 1");
		Assert.InRange(audio.volume, 0.1f, 0.9f);
		music.PlayMusic();
		Run("wait 0.1");
		Assert.Equal(1f, audio.volume);
		Assert.True(audio.isPlaying);

		music.FadeOutHomeMusic();
		// A full fade stops playback and leaves the volume reset to 1 for the next play.
		Run("wait 6");
		Assert.False(audio.isPlaying);
		Assert.Equal(1f, audio.volume);
	}

	[Fact]
	public void PinsAndThePreviewBallSpinWhateverTheFrameTime()
	{
		Open("Loading");
		Transform pins = Find("Pins").transform;
		float start = pins.localEulerAngles.y;
		// The frame times sum to one second, and the pins must turn 10 degrees however that second
		// is split. The % 360 matches the angle kept within 0 to 360.
		foreach (float frame in new[] { 0.5f, 0.25f, 0.125f, 0.125f })
			Engine.Frame(frame);
		Assert.Equal((start + 10f) % 360f, pins.localEulerAngles.y, 3);

		Open("BallSelection");
		Transform ball = Find("SelectedBall").transform;
		start = ball.localEulerAngles.y;
		// These frames also sum to one second, and the preview ball must turn 310 degrees in it.
		Engine.Frame(0.75f);
		Engine.Frame(0.25f);
		Assert.Equal((start + 310f) % 360f, ball.localEulerAngles.y, 3);
	}
}
