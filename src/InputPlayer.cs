using UnityEngine;

/// <summary>
/// Tells the name-entry panel which field has focus so submit can move to the next one.
/// </summary>
public class InputPlayer : MonoBehaviour
{
	public int inputIndex;
	public PanelInputPlayers rootPanel;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnSelect (bool isSelected)
	{
		if (isSelected) {
			rootPanel.selectedInput=inputIndex;
		}
	}
}
