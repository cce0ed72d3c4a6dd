using UnityEngine;

public class KeyboardClick : MonoBehaviour {

	public KeyboardGUI keyboardGUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sends the letter shown on the button's own label.
	/// </summary>
	void OnClick () {
		string key=transform.FindChild("LabelLetter").GetComponent<UILabel>().text;
		Debug.Log ("clicked : " + key);
		keyboardGUI.addLetter(key);

	}
}
