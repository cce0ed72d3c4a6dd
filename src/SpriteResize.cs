using UnityEngine;

public class SpriteResize : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Shrinks and pulls inward by the aspect ratio on screens under 480 px wide; at 320x480, r
		// is about 0.67.
		float r = (float)Screen.width / Screen.height;// le ratio reel du screen

		if (Screen.width<480){
			transform.localScale = new Vector3 (transform.localScale.x * r, transform.localScale.y * r, transform.localScale.z);
			transform.localPosition = new Vector3 (transform.localPosition.x * r, transform.localPosition.y * r, transform.localPosition.z);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
