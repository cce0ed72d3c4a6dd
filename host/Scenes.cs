// The scenes that this code runs in, built as the engine loads them: each object with its components
// and the fields that the scripts read. Templates sit under an inactive "Prefabs" object, as prefabs
// stay out of the running scene.
using System.Collections.Generic;
using UnityEngine;
using ButtonType = HomeButton.enumButtonType;

public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("Loading", () => MainCamera().gameObject.AddComponent<CameraLoadingScene>());
		Engine.RegisterScene("HomeWP8", BuildHome);
		Engine.RegisterScene("BallSelection", BuildBallSelection);
		Engine.RegisterScene("Bowling003", () => Debug.Log("Bowling003 is the game scene, which is not part of this code."));
	}

	static GameObject Make(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	static T Make<T>(string name, Transform parent) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	static GameObject Button(string name, Transform parent, ButtonType type)
	{
		HomeButton button = Make<HomeButton>(name, parent);
		button.buttonType = type;
		return button.gameObject;
	}

	static UILabel Label(string name, Transform parent, string text)
	{
		UILabel label = Make<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	/// <summary>Placed so that world x and y are screen pixels.</summary>
	static Camera MainCamera()
	{
		Camera camera = Make<Camera>("Main Camera", null);
		camera.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
		return camera;
	}

	static void BuildHome()
	{
		Transform prefabs = Make("Prefabs", null).transform;
		prefabs.gameObject.SetActive(false);

		Transform main = Make("UIRootMain", null).transform;
		Label("LabelTitle", main, "Bowling").gameObject.AddComponent<ResizeFontTranslation>().FrenchResize = 90f;
		Make<SpriteResize>("Logo", main);
		Button("ButtonPlay", main, ButtonType.Play);
		Button("ButtonHighScores", main, ButtonType.HighScores);
		Button("ButtonMoreGames", main, ButtonType.MoreGames);
		Button("ButtonOtherGames", main, ButtonType.OtherGames);
		GameObject facebook = Button("ButtonFacebook", main, ButtonType.Facebook);
		GameObject news = Button("ButtonNews", main, ButtonType.NewsMMUSIA);
		GameObject gameCenter = Button("ButtonGameCenter", main, ButtonType.GameCenter);
		GameObject share = Button("ButtonShare", main, ButtonType.HomeShare);
		Button("ButtonStoreLink", main, ButtonType.Bowling3D);
		GameObject gameServices = Button("ButtonGameServices", main, ButtonType.GameServices);
		PromoOtherBowling promo = Make<PromoOtherBowling>("ButtonPromo", main);
		promo.btnTexture = promo.gameObject.AddComponent<UITexture>();
		promo.texBowling3D = new Texture2D { name = "PromoGameA" };
		promo.texBowlingXmas = new Texture2D { name = "PromoGameB" };

		Transform amount = Make("UIRootPlayersAmount", null).transform;
		for (int i = 0; i < 4; i++)
			Button("ButtonPlayer" + (i + 1), amount, ButtonType.Player1 + i);

		Transform names = Make("UIRootSetPlayerNames", null).transform;
		PanelInputPlayers panel = Make<PanelInputPlayers>("PanelInputPlayers", names);
		KeyboardGUI keyboard = Make<KeyboardGUI>("Keyboard", names);
		panel.LabelError = Label("LabelError", panel.transform, "Every player needs a name");
		panel.inputs = new UIInput[4];
		keyboard.inputTexts = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			UIInput input = Make<UIInput>("InputPlayer" + (i + 1), panel.transform);
			input.eventReceiver = panel.gameObject;
			Make("Hand", input.transform);
			InputGUI inputGUI = input.gameObject.AddComponent<InputGUI>();
			inputGUI.InputIndex = i;
			inputGUI.keyboardGUI = keyboard;
			InputPlayer inputPlayer = input.gameObject.AddComponent<InputPlayer>();
			inputPlayer.inputIndex = i;
			inputPlayer.rootPanel = panel;
			panel.inputs[i] = input;
			keyboard.inputTexts[i] = input.gameObject;
		}
		Button("ButtonStart", names, ButtonType.StartGame);
		keyboard.LetterABase = Make<UIButton>("ButtonKey", prefabs);
		keyboard.LetterABase.gameObject.AddComponent<KeyboardClick>().keyboardGUI = keyboard;
		Label("LabelLetter", keyboard.LetterABase.transform, "A");
		keyboard.uiPopupList = Make<UIPopupList>("PopupPlayers", names);
		keyboard.uiPopupList.items = new List<string> { "1", "2", "3", "4" };
		keyboard.uiPopupList.eventReceiver = keyboard.gameObject;

		Transform quit = Make("UIQuit", null).transform;
		Label("LabelQuit", quit, "Quit?");
		Button("ButtonQuitYes", quit, ButtonType.QuitGameYes);
		Button("ButtonQuitNo", quit, ButtonType.QuitGameNo);
		GameObject back = Button("ButtonBack", null, ButtonType.Back);

		HomeHighscoreLoader highScores = Make<HomeHighscoreLoader>("UIHighScores", null);
		// Saved hidden, so its loader's Start waits for the panel's first opening.
		highScores.gameObject.SetActive(false);
		highScores.grid = Make<UIGrid>("Grid", highScores.transform);
		ItemHighScore row = Make<ItemHighScore>("ItemHighScore", prefabs);
		row.LabelName = Label("LabelName", row.transform, "");
		row.LabelScore = Label("LabelScore", row.transform, "");
		row.LabelDate = Label("LabelDate", row.transform, "");
		highScores.itemGridPrefab = row.gameObject;

		Transform services = Make("UIGameServices", null).transform;
		Button("ButtonLeaderboards", services, ButtonType.GameCenter);

		HomeCamera homeCamera = MainCamera().gameObject.AddComponent<HomeCamera>();
		homeCamera.MMUSIANewsButton = homeCamera.newsButton = news;
		homeCamera.gameCenterButton = gameCenter;
		homeCamera.facebookButton = facebook;
		homeCamera.appOfDayMmusiaIcon = promo.gameObject;
		homeCamera.shareButton = share;
		homeCamera.gameServices = gameServices;

		Make<HomePins>("Pins", null);
		AudioSource music = Make<AudioSource>("MusicManager", null);
		music.clip = new AudioClip { name = "HomeMusic" };
		music.gameObject.AddComponent<MusicManager>();
		Make<IOSLocalNotif>("IOSLocalNotif", null);

		HomeManager manager = Make<HomeManager>("HomeManager", null);
		manager.UIRootMain = main.gameObject;
		manager.UIRootPlayersAmount = amount.gameObject;
		manager.UIRootSetPlayerNames = names.gameObject;
		manager.UIQuit = quit.gameObject;
		manager.UIBackButton = back;
		manager.UIHighScores = highScores.gameObject;
		manager.UIGameServices = services.gameObject;
		manager.panelInputPlayers = panel;
	}

	/// <summary>The balls lie in a row at y 120, 160 pixels apart from x 160.</summary>
	static void BuildBallSelection()
	{
		MainCamera();
		Common.enumBallSelectionType[] types = {
			Common.enumBallSelectionType.MarbleBlack, Common.enumBallSelectionType.MarbleRed,
			Common.enumBallSelectionType.SpecularBlue, Common.enumBallSelectionType.SpecialBasketBall
		};
		for (int i = 0; i < types.Length; i++) {
			BallSelection ball = Make<BallSelection>("bowlingBallSelect", null);
			ball.ballSelectionType = types[i];
			ball.transform.position = new Vector3(160 + 160 * i, 120, 0);
			ball.gameObject.AddComponent<BoxCollider>().size = new Vector3(100, 100, 100);
			ball.gameObject.AddComponent<Renderer>().sharedMaterial = new Material { name = types[i].ToString() };
		}

		BallSelectionManager manager = Make<BallSelectionManager>("GroupBallSelection", null);
		manager.BallMaterialsBase = new Material { name = "BallBase" };
		manager.SelectedBall = Make<SelectedBall>("SelectedBall", null).gameObject;
		manager.SelectedBall.transform.position = new Vector3(400, 320, 0);
		manager.SelectedBall.AddComponent<Renderer>().sharedMaterial = manager.BallMaterialsBase;
		manager.LabelPlayerName = Label("LabelPlayerName", manager.transform, "");
		manager.selectSound = new AudioClip { name = "select" };
		manager.buttonNextPlayer = Button("ButtonNext", manager.transform, ButtonType.SelectBallNextPlayer);
		manager.buttonDone = Button("ButtonDone", manager.transform, ButtonType.SelectBallDone);
	}
}
