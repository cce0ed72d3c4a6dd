/*
 * Runs the screen where each player picks a ball. Start sets two default player names when none
 * are stored, gives every player the base material, then calls nextPlayerSelection. That method
 * moves a 1-based player counter forward, shows that player's name, and shows Done instead of Next
 * Player for the last player. Update returns to the Loading scene on Escape. A click on an object
 * named bowlingBallSelect stores that object's material for the current player.
 */
using UnityEngine;

public class BallSelectionManager : MonoBehaviour
{
	public Material BallMaterialsBase;
	public GameObject SelectedBall;

	public UILabel LabelPlayerName;

	int currentPlayerSelection = 0;

	public int playerCount = 2;

	static BallSelectionManager instance;

	public AudioClip selectSound;

	public GameObject buttonNextPlayer;
	public GameObject buttonDone;

	// Use this for initialization
	void Start ()
	{
		PluginScript.Instance.showPub();
		if (GlobalVariables.Instance().PlayerNames == null) {
			GlobalVariables.Instance().PlayerNames = new string[] {
				"nix",
				"nox"
			};
		}

		GlobalVariables.Instance().PlayerMaterials = new Material[GlobalVariables.Instance().PlayerNames.Length];

		for (int i=0; i<GlobalVariables.Instance().PlayerMaterials.Length; i++) {
			GlobalVariables.Instance().PlayerMaterials [i] = BallMaterialsBase;
		}

		instance = this;
		playerCount = GlobalVariables.Instance().PlayerNames.Length;
		nextPlayerSelection ();
	}
	
	public void nextPlayerSelection ()
	{
		// After this increment the counter is 1-based, so the current player's slot is
		// currentPlayerSelection - 1. With two players, the first call uses slot 0 and the second
		// call shows Done.
		currentPlayerSelection++;

		LabelPlayerName.text = string.Format (TextManager.GetText ("Player : [FF0000]{0}[-]"), GlobalVariables.Instance().PlayerNames [currentPlayerSelection - 1]);

		if (playerCount == currentPlayerSelection) {
			buttonDone.SetActiveRecursively (true);
			buttonNextPlayer.SetActiveRecursively (false);
		} else {
			buttonDone.SetActiveRecursively (false);
			buttonNextPlayer.SetActiveRecursively (true);
		}

		SelectedBall.GetComponent<Renderer>().material = BallMaterialsBase;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)){
			GlobalVariables.Instance().currentLoadingScene=string.Empty;
			Application.LoadLevel("Loading");
			return;
		}
		if (Input.GetButtonUp ("Fire1")) {

			GameObject go = Common.GetClickedItem(Camera.main);

			if (go!=null){
				// bowlingBallSelect
				if (go.name=="bowlingBallSelect"){
					SelectedBall.GetComponent<Renderer>().material = go.GetComponent<Renderer>().sharedMaterial;
					GlobalVariables.Instance().PlayerMaterials[currentPlayerSelection-1] = go.GetComponent<Renderer>().sharedMaterial;
					NGUITools.PlaySound(selectSound);
				}
			}
		}
	}
}
