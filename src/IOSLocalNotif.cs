/*
 * Keeps one instance alive across scene loads and destroys any later copy along with its
 * GameObject. It calls createNotifs when that instance wakes and each time the app resumes from
 * pause.
 */
using UnityEngine;

public class IOSLocalNotif : MonoBehaviour {

	private static IOSLocalNotif instance = null;
	public static IOSLocalNotif Instance{
		get{ return instance; }
	}
	
	void OnApplicationPause( bool pauseStatus )
	{
		if(!pauseStatus){
			createNotifs();
		}
	}
	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(this);
			Destroy(this.gameObject);
			return;
		} else
		{
			instance = this;
			DontDestroyOnLoad(this);
			createNotifs();
		}
	}
	public void createNotifs()
	{
		string title 	= TextManager.GetText("app_name");
		string message 	= TextManager.GetText("Want to make some bowling strikes ?");
	}
}
