/*
 * Builds an on-screen keyboard of cloned buttons for A to Z and 0 to 9. KeyboardClick passes each
 * button's label to addLetter, which writes it into the box last chosen through SelectTextBox. The
 * popup list's selection controls how many input boxes are shown.
 */
using UnityEngine;

public class KeyboardGUI : MonoBehaviour {

	string[] Letters;
	public UIButton LetterABase;

	public GameObject[] inputTexts;
	public UIPopupList uiPopupList;

	public int currentTextBoxIndex=0;
	// Use this for initialization
	void Start () {

		float posX = -64f;

		float posY = 0f;

		int inc = 0;


		Letters = new string[] {
			"A",
			"B",
			"C",
			"D",
			"E",
			"F",
			"G",
			"H",
			"I",
			"J",
			"K",
			"L",
			"M",
			"N",
			"O",
			"P",
			"Q",
			"R",
			"S",
			"T",
			"U",
			"V",
			"W",
			"X",
			"Y",
			"Z",
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9"
		};

		// Places buttons in rows of seven, 64 units apart, starting at x = -64. After the seventh
		// button, x resets and y drops by 64, so H lands at (-64, -64). The 36 keys make five full
		// rows plus a sixth row holding only 9.
		for (int i=0;i<Letters.Length;i++) {

			GameObject btnClone=NGUITools.AddChild(this.gameObject, LetterABase.gameObject);
			btnClone.transform.localPosition=new Vector3(posX, posY, 0);
			btnClone.transform.FindChild("LabelLetter").GetComponent<UILabel>().text=Letters[i];
			btnClone.name="Button"+Letters[i];
			posX+=64f;
			inc++;
			if (inc==7) {
				posX=-64f;
				posY-=64f;
				inc=0;
			}
		}		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void addLetter(string letter){
		Debug.Log ("Added Letter : " + letter);
		// Replaces the box's whole text with the letter instead of appending it.
		inputTexts [currentTextBoxIndex].GetComponent<UIInput>().text=letter;
	}

	/// <summary>
	/// Activates the first index + 1 of the four inputs for the chosen item, so index 2 shows boxes
	/// 0 to 2. An item not in the list throws.
	/// </summary>
	void OnSelectionChange(string item) {
		int index=-1;

		for (int i=0;i<uiPopupList.items.Count;i++) {
			if (item==uiPopupList.items[i]) {
				index=i;
				break;
			}
		}

		if (index==-1) {
			throw new UnityException("Player Idx Not FOUND !");
		}

		Debug.Log ("OnSelectionChange : " + item);
		switch (index) {
		case 0: 
			inputTexts[0].SetActiveRecursively(true);
			inputTexts[1].SetActiveRecursively(false);
			inputTexts[2].SetActiveRecursively(false);
			inputTexts[3].SetActiveRecursively(false);
			break;
		case 1:
			inputTexts[0].SetActiveRecursively(true);
			inputTexts[1].SetActiveRecursively(true);
			inputTexts[2].SetActiveRecursively(false);
			inputTexts[3].SetActiveRecursively(false);
			break;
		case 2: 
			inputTexts[0].SetActiveRecursively(true);
			inputTexts[1].SetActiveRecursively(true);
			inputTexts[2].SetActiveRecursively(true);
			inputTexts[3].SetActiveRecursively(false);
			break;
		case 3: 
			inputTexts[0].SetActiveRecursively(true);
			inputTexts[1].SetActiveRecursively(true);
			inputTexts[2].SetActiveRecursively(true);
			inputTexts[3].SetActiveRecursively(true);
			break;
		}
	}

	public void SelectTextBox(int index){
		currentTextBoxIndex=index;
	}
}
