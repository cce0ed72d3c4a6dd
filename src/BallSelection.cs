using UnityEngine;

/// <summary>
/// Marks a ball object with its appearance type; the type itself is read by no method shown here.
/// </summary>
public class BallSelection : MonoBehaviour
{
	public Common.enumBallSelectionType ballSelectionType;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
