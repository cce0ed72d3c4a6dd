/*
 * Calls hidePub, then loads asynchronously the scene queued in currentLoadingScene and clears the
 * queue; if nothing is queued, it loads HomeWP8.
 */
using UnityEngine;

public class CameraLoadingScene : MonoBehaviour {

		// Use this for initialization
		void Start () {
            PluginScript.Instance.hidePub();
             if(GlobalVariables.Instance().currentLoadingScene != string.Empty){
                 Application.LoadLevelAsync(GlobalVariables.Instance().currentLoadingScene);
                GlobalVariables.Instance().currentLoadingScene = string.Empty;
             }
             else{
                 Application.LoadLevelAsync("HomeWP8");
             }
		}
}
