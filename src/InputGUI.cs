using UnityEngine;

public class InputGUI : MonoBehaviour
{
	public int InputIndex;
	public KeyboardGUI keyboardGUI;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// NGUI input callback; only logs.
	/// </summary>
	void OnSubmit ()
	{
		Debug.Log ("OnSubmit");
	}

	/// <summary>
	/// Routes on-screen keyboard input to this field.
	/// </summary>
	void OnSelect (bool isSelected)
	{
		if (isSelected) {
			Debug.Log ("OnSelect : " + InputIndex);
			keyboardGUI.SelectTextBox (InputIndex);
		}
	}
}
