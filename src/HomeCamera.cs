/*
 * Prepares the home screen when its camera starts. It calls the plugin's ad, promo and rate-prompt
 * hooks, sets the button states and starts the music. HomeManager calls setButtons again each time
 * it returns to the main root.
 */
using UnityEngine;
using System.Collections;

public class HomeCamera : MonoBehaviour {

    public GameObject MMUSIANewsButton;
	public GameObject gameCenterButton;
    public GameObject facebookButton;
    public GameObject newsButton;
    public GameObject appOfDayMmusiaIcon;
    public GameObject shareButton;
    public GameObject gameServices;

	private IEnumerator killMeBetaExpired()
	{
		yield return new WaitForSeconds(5);
		Application.Quit();
	}

    void Start()
    {
        PluginScript.Instance.showPub();
        PluginScript.Instance.showPromo();
        PluginScript.Instance.startAsk4Rate();
        setButtons();
        MusicManager.Instance.PlayMusic();
	}

    void OnApplicationPause(bool pauseStatus)
    {
    }

    public void setButtons()
    {
		// Only the game-center button is switched off and the others set here are switched on, so
		// repeated calls give the same layout.
		gameCenterButton.SetActiveRecursively(false);
        appOfDayMmusiaIcon.SetActiveRecursively(true);
        MMUSIANewsButton.SetActiveRecursively(true);

        facebookButton.SetActiveRecursively(true);
        gameServices.SetActive(true);
    }


    void Update()
    {
    
    }
}
