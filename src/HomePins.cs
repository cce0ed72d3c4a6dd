using UnityEngine;

/// <summary>
/// Spins the pins around Y at 10 degrees per second, independent of frame rate.
/// </summary>
public class HomePins : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(Vector3.up * 10 * Time.deltaTime);
	}
}
