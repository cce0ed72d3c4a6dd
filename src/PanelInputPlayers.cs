/*
 * Manages up to four player-name inputs. setMaxPlayers enables the first MaxPlayer inputs and then
 * calls Init. Init reloads the stored names in upper case, sets localized placeholders, and shows
 * a Hand marker on each empty active slot. On submit, filled names are upper-cased, their markers
 * are hidden, and selection moves to the next input after a short delay.
 */
using UnityEngine;
using System.Collections;

public class PanelInputPlayers : MonoBehaviour
{
	public UIInput[] inputs;
	public UICamera UICameraPlayers;
	public UILabel LabelError;

	/// <summary>
	/// -1 means nothing is selected yet. InputPlayer.OnSelect sets this to its own index.
	/// </summary>
	public int selectedInput = -1;
	public int MaxPlayer = 1;

	// Use this for initialization
	void Start ()
	{
		Init ();
		setMaxPlayers (MaxPlayer);
	}

	/// <summary>
	/// Always reads inputs 0 to 3, so the array needs at least four entries. Input 0 shows its Hand
	/// whenever it is empty; the other inputs show it only within MaxPlayer.
	/// </summary>
	public void Init ()
	{
		selectedInput = -1;
		inputs [0].defaultText = TextManager.GetText ("Player 1");
		inputs [1].defaultText = TextManager.GetText ("Player 2");
		inputs [2].defaultText = TextManager.GetText ("Player 3");
		inputs [3].defaultText = TextManager.GetText ("Player 4");

		inputs [0].text = Common.getPlayerName (1).ToUpper();
		inputs [1].text = Common.getPlayerName (2).ToUpper();
		inputs [2].text = Common.getPlayerName (3).ToUpper();
		inputs [3].text = Common.getPlayerName (4).ToUpper();

		LabelError.gameObject.SetActiveRecursively (false);

		if (inputs [0].text == "") {
			inputs [0].transform.FindChild ("Hand").gameObject.SetActiveRecursively (true);
		}
		else{
			inputs [0].transform.FindChild ("Hand").gameObject.SetActiveRecursively (false);
		}

		if (inputs [1].text == "" && MaxPlayer >= 2) {
			inputs [1].transform.FindChild ("Hand").gameObject.SetActiveRecursively (true);
		}
		else{
			inputs [1].transform.FindChild ("Hand").gameObject.SetActiveRecursively (false);
		}

		if (inputs [2].text == "" && MaxPlayer >= 3) {
			inputs [2].transform.FindChild ("Hand").gameObject.SetActiveRecursively (true);
		}
		else {
			inputs [2].transform.FindChild ("Hand").gameObject.SetActiveRecursively (false);
		}

		if (inputs [3].text == "" && MaxPlayer == 4) {
			inputs [3].transform.FindChild ("Hand").gameObject.SetActiveRecursively (true);
		}
		else {
			inputs [3].transform.FindChild ("Hand").gameObject.SetActiveRecursively (false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnSubmit (string inputString)
	{
		StartCoroutine ("selectNext");

		for (int i=0; i<MaxPlayer; i++) {
			if (inputs [i].text.Trim () != "") {
				inputs [i].text = inputs [i].text.ToUpper ();
				inputs [i].transform.FindChild ("Hand").gameObject.SetActiveRecursively (false);
			}
		}

		AndroidPlugin.Core.SetFullScreenAsync();

	
	}

	/// <summary>
	/// Waits 0.2 s and then selects the input after selectedInput, unless that is the last active
	/// one. With MaxPlayer 3, a selectedInput of 1 moves to input 2, a selectedInput of 2 stays,
	/// and -1 moves to input 0.
	/// </summary>
	IEnumerator selectNext ()
	{
		
		yield return new WaitForSeconds (0.2f);
		
		if (selectedInput >= MaxPlayer - 1) {
		} else {
			UICamera.selectedObject = inputs [selectedInput + 1].gameObject;
		}
	}

	public void setMaxPlayers (int n)
	{

		MaxPlayer = n;

		for (int i=0; i<inputs.Length; i++) {
			if (i < MaxPlayer) {
				inputs [i].gameObject.SetActiveRecursively (true);
				inputs [i].activeColor = new Color (1f, 0.50980395f, 0f);
				inputs [i].enabled = true;
			} else {
				inputs [i].enabled = false;
				inputs [i].gameObject.SetActiveRecursively (false);
			}
		}

		// Init runs after MaxPlayer changes so that the Hand markers match the new player count.
		Init ();
	}

	public string[] getPlayerNames ()
	{

		// Also saves each name under its 1-based player number, so the next Init reloads it.
		string[] str = new string[MaxPlayer];
		for (int i=0; i<MaxPlayer; i++) {
			Common.setPlayerName(i+1,inputs [i].text.ToUpper());
			str [i] = inputs [i].text.ToUpper();
		}

		return str;
	}

	/// <summary>
	/// Returns false if any active input is blank or whitespace only.
	/// </summary>
	public bool isAllPlayerNamesSet(){

		bool check = true;
		for (int i=0; i<MaxPlayer; i++) {
			if (inputs [i].text.Trim () == "") {
				check=false;

			}
		}

		return check;

	}

	public void displayError(bool display){
		LabelError.gameObject.SetActiveRecursively (display);
	}


}
