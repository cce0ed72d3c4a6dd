/*
 * Runs the home menu as a set of UI roots, with the current one recorded in lastUI. Most panel
 * changes go through switchToCameraRoot, which records the target, hides every root, enables the
 * target and toggles the back button. Back and the Escape key both read lastUI to step one level
 * up. Escape on the main root opens or closes the quit dialog instead. HomeButton reaches this
 * class through the static instance.
 */
using UnityEngine;

public class HomeManager : MonoBehaviour {

    public enum enumCameraRoot { Main, PlayersAmount, SetPlayerNames, Quit, HighScores, GameServices};

    public GameObject UIRootMain;
    public GameObject UIRootPlayersAmount;
    public GameObject UIRootSetPlayerNames;
    public GameObject UIQuit;
    public GameObject UIBackButton;
    public GameObject UIHighScores;
    public GameObject UIGameServices;
    public PanelInputPlayers panelInputPlayers;

    public int PlayerAmount = 1;
    public static HomeManager instance;
    public bool mmusiaIsOpen;
    private enumCameraRoot lastUI;

    void Start()
    {
        PluginScript.Instance.track("home");
        // Only the first instance sets the static field and resets the panels to the main root; a
        // later instance leaves them as they are.
        if (instance == null)
        {
            instance = this;
            UIRootMain.SetActiveRecursively(true);
            UnityEngine.Camera.main.GetComponent<HomeCamera>().setButtons();
            UIRootPlayersAmount.SetActiveRecursively(false);
            UIRootSetPlayerNames.SetActiveRecursively(false);
            UIQuit.SetActiveRecursively(false);
            UIBackButton.SetActiveRecursively(false);
            UIHighScores.SetActiveRecursively(false);
            UIGameServices.SetActive(false);
            lastUI = enumCameraRoot.Main;
        }
        // Runs only while Common reports a first launch, and the flag is set before the login
        // request is made.
        if (Common.firstLaunch())
        {
            Common.setFirstLaunch();
            PluginScript.Instance.GPGSLogin();
        }
    }

    void MMUSIAListOpen()
    {
        PluginScript.Instance.hidePub();
        mmusiaIsOpen = true;
    }
    
    void MMUSIAListClose()
    {
        PluginScript.Instance.showPub();
        mmusiaIsOpen = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (mmusiaIsOpen)
            { // nothing to do // the webview will be just hide : MMUSIA
            }
            else if (lastUI == enumCameraRoot.Main)
            {
                // On the main root Escape toggles the quit dialog; lastUI stays Main, so hideQuit
                // later brings the main root back.
                if (!UIQuit.active)
                {
                    hideUIs();
                    UIQuit.SetActiveRecursively(true);
                }
                else
                {
                    hideQuit();
                }
            }
            else if (lastUI == enumCameraRoot.PlayersAmount)
            {
                switchToCameraRoot(enumCameraRoot.Main);
            }
            else if (lastUI == enumCameraRoot.SetPlayerNames)
            {
                switchToCameraRoot(enumCameraRoot.PlayersAmount);
            }
            else if (lastUI == enumCameraRoot.HighScores)
            {
                switchToCameraRoot(enumCameraRoot.Main);
            }
            else if (lastUI == enumCameraRoot.GameServices)
            {
                switchToCameraRoot(enumCameraRoot.Main);
            }
        }
    }

    /// <summary>
    /// Switching to lastUI restores the panel that hideUIs hid when the dialog opened.
    /// </summary>
    public void hideQuit()
    {
        UIQuit.SetActiveRecursively(false);
        switchToCameraRoot(lastUI);
    }
    /// <summary>
    /// Leaves UIQuit and the back button as they are, so callers must set those.
    /// </summary>
    private void hideUIs()
    {
        UIRootMain.SetActiveRecursively(false);
        UIRootPlayersAmount.SetActiveRecursively(false);
        UIRootSetPlayerNames.SetActiveRecursively(false);
        UIHighScores.SetActiveRecursively(false);
        UIGameServices.SetActive(false);
    }

    public void switchToCameraRoot(enumCameraRoot cam)
    {
        // Recorded first so that Back and Escape know the current root. Quit has no case below, so
        // switching to it leaves every root hidden while the back button is shown.
        lastUI = cam;
        hideUIs();

        switch (cam)
        {
            case enumCameraRoot.Main:
                UIRootMain.SetActiveRecursively(true);
                UnityEngine.Camera.main.GetComponent<HomeCamera>().setButtons();
                break;
            case enumCameraRoot.PlayersAmount:
                UIRootPlayersAmount.SetActiveRecursively(true);
                break;
            case enumCameraRoot.SetPlayerNames:
                UIRootSetPlayerNames.SetActiveRecursively(true);
                break;
            case enumCameraRoot.HighScores:
                UIHighScores.SetActiveRecursively(true);
                // The rows are rebuilt after the panel is active, each time it is shown.
                UIHighScores.GetComponent<HomeHighscoreLoader>().loadHighScores();
                break;
            case enumCameraRoot.GameServices:
                UIGameServices.SetActive(true);
                break;
        }
        if (cam == enumCameraRoot.Main)
        {
            UIBackButton.SetActiveRecursively(false);
        }
        else
        {
            UIBackButton.SetActiveRecursively(true);
        }
    }

    public void setMaxPlayers(int n)
    {
        panelInputPlayers.setMaxPlayers(n);
    }

    public void setPlayerAmount(int p)
    {
        PlayerAmount = p;
    }
    
    /// <summary>
    /// Same steps as Escape except on Main, where this stays on Main instead of opening the quit
    /// dialog; Quit also falls through to Main.
    /// </summary>
    public void Back()
    {
        switch(lastUI)
        {
            case enumCameraRoot.PlayersAmount:
            case enumCameraRoot.HighScores:
            case enumCameraRoot.GameServices:
                switchToCameraRoot(enumCameraRoot.Main);
                break;
            case enumCameraRoot.SetPlayerNames:
                switchToCameraRoot(enumCameraRoot.PlayersAmount);
                break;
            default:
                switchToCameraRoot(enumCameraRoot.Main);
                break;
            }

    }
    public void displayHighScore()
    {
        switchToCameraRoot(enumCameraRoot.HighScores);
    }
}
