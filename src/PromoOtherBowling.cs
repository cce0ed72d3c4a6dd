/*
 * Shows a cross-promotion button whose target is picked at random in Start. OnClick opens the
 * store page for bowlingType, so the texture and the link match.
 */
using UnityEngine;

public class PromoOtherBowling : MonoBehaviour {

    public enum enumBowlingType {Bowling3D, BowlingXmas};
    public enumBowlingType bowlingType;
    public Texture2D texBowling3D;
    public Texture2D texBowlingXmas;
    public UITexture btnTexture;

	// Use this for initialization
	void Start () {
        // Integer Random.Range excludes its upper bound, so this yields 0, 1 or 2. Two of the
        // three cases pick BowlingXmas, giving it a two-in-three chance against one in three for
        // Bowling3D.
        switch (Random.Range(0, 3))
        {
            case 0:
                bowlingType = enumBowlingType.Bowling3D;
                btnTexture.mainTexture = texBowling3D;
                break;
            case 1:
                bowlingType = enumBowlingType.BowlingXmas;
                btnTexture.mainTexture = texBowlingXmas;
                break;
            case 2:
                bowlingType = enumBowlingType.BowlingXmas;
                btnTexture.mainTexture = texBowlingXmas;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
        // Reads the value chosen in Start, which replaces whatever was set in the Inspector.
        switch (bowlingType)
        {

           
            case enumBowlingType.Bowling3D:
                Application.OpenURL("market://details?id=com.renrivan.game.Bowling3D&referrer=utm_source%3DBowlingWestern%26utm_medium%3DBowlingWesternHome%26utm_campaign%3DBowlingWesternHomeButton");
                break;
            case enumBowlingType.BowlingXmas:
                Application.OpenURL("market://details?id=com.renrivan.game.Bowling3D.XMas&referrer=utm_source%3DBowlingWestern%26utm_medium%3DBowlingWesternHome%26utm_campaign%3DBowlingWesternHomeButton");
                break;
        }
	}
}
