using UnityEngine;

public class SelectedBall : MonoBehaviour
{
	Material selectedMaterial;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins the preview at 50 degrees per second, independent of frame rate.
		transform.Rotate(-50f * Vector3.up * Time.deltaTime);
	}
}
