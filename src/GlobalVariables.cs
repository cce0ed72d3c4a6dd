using UnityEngine;

/// <summary>
/// Values handed from one scene to the next: the player names, each player's ball material and the
/// scene that the loading screen opens next.
/// </summary>
public class GlobalVariables
{
	private static GlobalVariables instance;

	public string[] PlayerNames;
	public Material[] PlayerMaterials;
	public string currentLoadingScene = string.Empty;

	public static GlobalVariables Instance()
	{
		if (instance == null) {
			instance = new GlobalVariables();
		}
		return instance;
	}
}
