// The rules, branches and error paths that the jobs rest on.
using System;
using UnityEngine;
using Xunit;

public class RuleTests : World
{
	/// <summary>
	/// Every panel root of the home scene. Each theory case expects exactly one of them shown.
	/// </summary>
	static readonly string[] roots = { "UIRootMain", "UIRootPlayersAmount", "UIRootSetPlayerNames", "UIHighScores", "UIGameServices", "UIQuit" };

	[Theory]
	[InlineData("click ButtonPlay;click ButtonPlayer2", "UIRootSetPlayerNames")]
	[InlineData("click ButtonPlay;click ButtonPlayer2;key escape", "UIRootPlayersAmount")]
	[InlineData("click ButtonPlay;click ButtonPlayer2;click ButtonBack", "UIRootPlayersAmount")]
	[InlineData("click ButtonPlay;key escape", "UIRootMain")]
	[InlineData("click ButtonPlay;click ButtonBack", "UIRootMain")]
	[InlineData("click ButtonHighScores;key escape", "UIRootMain")]
	[InlineData("click ButtonHighScores;click ButtonBack", "UIRootMain")]
	[InlineData("click ButtonGameServices;key escape", "UIRootMain")]
	[InlineData("click ButtonGameServices;click ButtonBack", "UIRootMain")]
	[InlineData("key escape", "UIQuit")]
	[InlineData("key escape;key escape", "UIRootMain")]
	[InlineData("key escape;click ButtonQuitNo", "UIRootMain")]
	public void BackAndEscapeStepBackFromEachRoot(string commands, string root)
	{
		Open("Loading");
		// Each InlineData row holds commands joined by ';', run in order after the scene opens.
		Run(commands.Split(';'));
		foreach (string r in roots)
			Assert.Equal(r == root, Shown(r));
		// ButtonBack must show on every root except the main root and the quit dialog.
		Assert.Equal(root != "UIRootMain" && root != "UIQuit", Shown("ButtonBack"));
		// The main root shows ButtonGameServices and never ButtonGameCenter. No other root shows
		// ButtonGameServices.
		Assert.Equal(root == "UIRootMain", Shown("ButtonGameServices") && !Shown("ButtonGameCenter"));
	}

	[Fact]
	public void LanguagesWithoutNameEntryUseNumberedNames()
	{
		// Russian skips name entry. Choosing three players goes straight to ball selection with
		// the names P1 to P3.
		Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
		Open("Loading");
		Run("click ButtonPlay", "click ButtonPlayer3");
		Assert.Contains("Scene loaded: BallSelection", Output());
		Assert.Equal(new[] { "P1", "P2", "P3" }, GlobalVariables.Instance().PlayerNames);
	}

	[Fact]
	public void AKeyWithNoTextAndALanguageWithNoFileShowTheKey()
	{
		// An unknown key comes back unchanged.
		Assert.Equal("Bowling", TextManager.GetText("app_name"));
		Assert.Equal("No such key", TextManager.GetText("No such key"));

		Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
		// With LANG set to German, the language is "de" but no German text is loaded. app_name
		// therefore shows as its key, and the title keeps scale 1.
		TextManager.LoadLanguage(null);
		Open("Loading");
		Assert.Equal("de", TextManager.GetLang());
		Assert.Equal("app_name", TextManager.GetText("app_name"));
		Assert.Equal(1f, Find("LabelTitle").transform.localScale.x);
	}

	[Fact]
	public void CumulatedScoreSubmitsTheHighestBandReachedTheTotalAndThePerfectGame()
	{
		// A single 300 counts as a perfect game and is submitted as the total. It stays below
		// 1000, so no cumulated band is submitted.
		Common.addCumulatedScore(300);
		string output = Output();
		Assert.Contains("submitAchievement(ACHIEVEMENT_ID_PERFECTSCORE, 100)", output);
		Assert.Contains("submitScore(LEADERBOARD_ID_PLACEHOLDER, 300)", output);
		Assert.DoesNotContain("CUMULATEDSCORE", output);

		// The total becomes 300 + 4699 = 4999, which passes the 1000 band. Since this add is not
		// 300, no perfect-game achievement follows.
		Common.addCumulatedScore(4699);
		output = Output();
		Assert.Contains("(ACHIEVEMENT_ID_CUMULATEDSCORE1000, 100)", output);
		Assert.DoesNotContain("PERFECTSCORE", output);

		// One more point makes exactly 5000 and submits that band.
		Common.addCumulatedScore(1);
		Assert.Contains("(ACHIEVEMENT_ID_CUMULATEDSCORE5000, 100)", Output());

		// The total jumps from 5000 to 1000000, crossing every band in between, yet only one
		// achievement, the highest band reached, may be submitted.
		Common.addCumulatedScore(995000);
		output = Output();
		Assert.Equal(1, Count(output, "submitAchievement"));
		Assert.Contains("(ACHIEVEMENT_ID_CUMULATEDSCORE1000000, 100)", output);
		Assert.Contains("submitScore(LEADERBOARD_ID_PLACEHOLDER, 1000000)", output);
	}

	[Fact]
	public void ScreenHelpersScaleAndPlaceForTheScreen()
	{
		// The default 800x480 at 240 dpi is not a tablet, and 2048x1536 at 264 dpi is.
		Assert.False(Common.isTablet());
		Screen.width = 2048;
		Screen.height = 1536;
		Screen.dpi = 264f;
		Assert.True(Common.isTablet());

		Screen.width = 640;
		Screen.height = 960;
		GUITexture texture = new GameObject("Texture").AddComponent<GUITexture>();
		texture.pixelInset = new Rect(10, 10, 50, 20);
		// On 640x960 every inset value doubles, for example 10 to 20 and 50 to 100.
		Common.scaleGuiTexture(texture);
		Assert.Equal(new Rect(20, 20, 100, 40), texture.pixelInset);

		Screen.width = 768;
		Screen.height = 1024;
		texture.transform.position = new Vector3(0.5f, 0.9f, 0f);
		// On 768x1024 a y of 0.9 becomes 0.8, but a y of 1 stays 1.
		Common.GUIPositionScale(texture);
		Assert.Equal(0.8f, texture.transform.position.y, 4);
		texture.transform.position = new Vector3(0.5f, 1f, 0f);
		Common.GUIPositionScale(texture);
		Assert.Equal(1f, texture.transform.position.y);

		Screen.width = 320;
		Screen.height = 480;
		SpriteResize sprite = new GameObject("Sprite").AddComponent<SpriteResize>();
		sprite.transform.localPosition = new Vector3(30f, 60f, 5f);
		// On 320x480 one frame makes SpriteResize scale x and y to 0.67 (two decimals, as ToString
		// prints). Its x and y position go from (30, 60) to (20, 40), and z stays 5.
		Engine.Frame(0.1f);
		Assert.Equal("(0.67, 0.67, 1)", sprite.transform.localScale.ToString());
		Assert.Equal("(20, 40, 5)", sprite.transform.localPosition.ToString());
	}

	[Fact]
	public void PickHelpersFindTheObjectUnderThePointer()
	{
		Open("BallSelection");
		Camera camera = Camera.main;
		Assert.Equal("(100, 50, 0)", Common.GetWorldPos(new Vector2(100, 50)).ToString());
		Input.mousePosition = new Vector3(320, 120, 0);
		// GetClickedItem gives null until fire1Up is set, while GetClickedItemOnMouse picks the
		// ball under the pointer whatever the buttons. GetClickedItemDown needs fire1Down.
		Assert.Null(Common.GetClickedItem(camera));
		Assert.Equal("MarbleRed", Common.GetClickedItemOnMouse(camera).GetComponent<Renderer>().sharedMaterial.name);
		Input.fire1Down = true;
		Assert.Equal(Common.GetClickedItemOnMouse(camera), Common.GetClickedItemDown(camera));
		Input.fire1Up = true;
		Assert.Equal(Common.GetClickedItemOnMouse(camera), Common.GetClickedItem(camera));
		Assert.Equal(Common.GetClickedItemOnMouse(camera), Common.GetClickedItemRoot(camera));

		// Nothing is picked past the 800-pixel width, away from the balls, or once the camera's
		// object is inactive.
		Input.mousePosition = new Vector3(900, 120, 0);
		Assert.Null(Common.GetClickedItem(camera));
		Input.mousePosition = new Vector3(320, 300, 0);
		Assert.Null(Common.GetClickedItem(camera));
		Input.mousePosition = new Vector3(320, 120, 0);
		camera.gameObject.SetActive(false);
		Assert.Null(Common.GetClickedItem(camera));
	}
}
