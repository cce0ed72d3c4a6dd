/*
 * Static helpers shared across the game: mouse-ray picking against a camera, number and time
 * formatting, GUITexture resolution scaling, and counters kept in PlayerPrefs. Each counter method
 * reads its value, adds to it, saves it, and compares the new value with fixed thresholds. When
 * one is met, submitAchievement maps the long id to a short key from the table built in the static
 * constructor and passes it to PluginScript.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Common {
	
	/// <summary>
	/// Maps each long achievement id used by the counter methods to the key handed to PluginScript.
	/// Only the static constructor fills it, and only submitAchievement reads it.
	/// </summary>
	public static Dictionary<string,string> achievements;

	/// <summary>
	/// Runs once, before Common is first used. Dictionary.Add throws on a duplicate key, and every
	/// id passed to submitAchievement must appear here.
	/// </summary>
	static Common () {
		Dictionary<string,string> dic = new Dictionary<string, string>();
		dic.Add("com.renrivan.game.Bowling3D.Western.Share","ACHIEVEMENT_ID_SHARE");
		dic.Add("com.renrivan.game.Bowling3D.Western.MoreGames","ACHIEVEMENT_ID_MOREGAMES");
		dic.Add("com.renrivan.game.Bowling3D.Western.Social","ACHIEVEMENT_ID_SOCIAL");
		dic.Add("com.renrivan.game.Bowling3D.Western.News","ACHIEVEMENT_ID_NEWS");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished1","ACHIEVEMENT_ID_FINISHED1");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished10","ACHIEVEMENT_ID_FINISHED10");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished20","ACHIEVEMENT_ID_FINISHED20");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished50","ACHIEVEMENT_ID_FINISHED50");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished100","ACHIEVEMENT_ID_FINISHED100");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished200","ACHIEVEMENT_ID_FINISHED200");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished500","ACHIEVEMENT_ID_FINISHED500");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished1000","ACHIEVEMENT_ID_FINISHED1000");
		dic.Add("com.renrivan.game.Bowling3D.Western.Finished10000","ACHIEVEMENT_ID_FINISHED10000");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare1","ACHIEVEMENT_ID_SPARE1");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare10","ACHIEVEMENT_ID_SPARE10");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare50","ACHIEVEMENT_ID_SPARE50");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare100","ACHIEVEMENT_ID_SPARE100");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare200","ACHIEVEMENT_ID_SPARE200");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare500","ACHIEVEMENT_ID_SPARE500");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare1000","ACHIEVEMENT_ID_SPARE1000");
		dic.Add("com.renrivan.game.Bowling3D.Western.Spare10000","ACHIEVEMENT_ID_SPARE10000");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike1","ACHIEVEMENT_ID_STRIKE1");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike10","ACHIEVEMENT_ID_STRIKE10");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike50","ACHIEVEMENT_ID_STRIKE50");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike100","ACHIEVEMENT_ID_STRIKE100");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike200","ACHIEVEMENT_ID_STRIKE200");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike500","ACHIEVEMENT_ID_STRIKE500");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike1000","ACHIEVEMENT_ID_STRIKE1000");
		dic.Add("com.renrivan.game.Bowling3D.Western.Strike10000","ACHIEVEMENT_ID_STRIKE10000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore1000","ACHIEVEMENT_ID_CUMULATEDSCORE1000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore5000","ACHIEVEMENT_ID_CUMULATEDSCORE5000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore10000","ACHIEVEMENT_ID_CUMULATEDSCORE10000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore50000","ACHIEVEMENT_ID_CUMULATEDSCORE50000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore100000","ACHIEVEMENT_ID_CUMULATEDSCORE100000");
		dic.Add("com.renrivan.game.Bowling3D.Western.CumulatedScore1000000","ACHIEVEMENT_ID_CUMULATEDSCORE1000000");
		dic.Add("com.renrivan.game.Bowling3D.Western.PerfectScore","ACHIEVEMENT_ID_PERFECTSCORE");

		achievements = dic;
	}

	public enum enumBallSelectionType {
		None,
		MarbleBlack,
		MarbleTeal,
		MarbleBlue,
		MarbleGreenLight,
		MarbleRed,
		MarbleGreen,
		SpecularRed,
		SpecularBlue,
		SpecularGreen,
		SpecularBlack,
		SpecularBlueLight,
		SpecialBasketBall,
		SpecialBeachBall,
		SpecialSoftBall,
		SpecialSoccerBall
	};


	

	/// <summary>
	/// Returns the object whose collider the mouse ray hits, but only in the frame Fire1 is
	/// released. It returns null when the camera's GameObject is inactive, when the pointer is
	/// outside the camera's pixel rectangle, or when the ray hits nothing.
	/// </summary>
	public static GameObject GetClickedItem(Camera camera){
		if (Input.GetButtonUp ("Fire1")) {

			if (!camera.gameObject.active)
				return null;
			
			Vector3 clickPoint = Input.mousePosition;
			
			if(!camera.pixelRect.Contains(clickPoint))
				return null;
			
			RaycastHit hit;
			Ray ray = camera.ScreenPointToRay(clickPoint);

			if( Physics.Raycast( ray, out hit ) ){
				return hit.collider.gameObject;
			}
			else
				return null;
		}

		return null;
	}

	/// <summary>
	/// Same as GetClickedItem, but it acts in the frame Fire1 is pressed.
	/// </summary>
	public static GameObject GetClickedItemDown(Camera camera){
		if (Input.GetButtonDown ("Fire1")) {
			
			if (!camera.gameObject.active)
				return null;
			
			Vector3 clickPoint = Input.mousePosition;
			
			if(!camera.pixelRect.Contains(clickPoint))
				return null;
			
			RaycastHit hit;
			Ray ray = camera.ScreenPointToRay(clickPoint);
			
			if( Physics.Raycast( ray, out hit ) ){
				return hit.collider.gameObject;
			}
			else
				return null;
		}
		
		return null;
	}

	/// <summary>
	/// Has no button or active-camera check, so it returns whatever is under the pointer on every
	/// call.
	/// </summary>
	public static GameObject GetClickedItemOnMouse(Camera camera){
		Vector3 clickPoint = Input.mousePosition;
		
		if(!camera.pixelRect.Contains(clickPoint))
			return null;
		
		RaycastHit hit;
		Ray ray = camera.ScreenPointToRay(clickPoint);
		
		if( Physics.Raycast( ray, out hit ) ){
			return hit.collider.gameObject;
		}
		else
			return null;
	}

	/// <summary>
	/// Like GetClickedItem, but returns the topmost ancestor of the hit object, so clicks on any
	/// child give the same root.
	/// </summary>
	public static GameObject GetClickedItemRoot(Camera camera){
		
		if (Input.GetButtonUp ("Fire1")) {

			if (!camera.gameObject.active)
				return null;
			
			Vector3 clickPoint = Input.mousePosition;
			
			if(!camera.pixelRect.Contains(clickPoint))
				return null;
			
			RaycastHit hit;
			Ray ray = camera.ScreenPointToRay(clickPoint);

			if( Physics.Raycast( ray, out hit ) ){
				return hit.transform.root.gameObject;
			}
			else
				return null;
		}
		
		return null;
	}

	/// <summary>
	/// Pads with zeros to three characters by taking the missing number of zeros from the template:
	/// 7 gives "007" and 42 gives "042". A value longer than three characters, such as 1000, makes
	/// the Substring length negative, and Substring throws.
	/// </summary>
	public static string int2String000(int num){
		string init = "000";
		string v = "" + num;
		return init.Substring (0, init.Length - v.Length) + v;
	}

	/// <summary>
	/// Four-character form of int2String000: 42 gives "0042".
	/// </summary>
	public static string int2String0000(int num){
		string init = "0000";
		string v = "" + num;
		return init.Substring (0, init.Length - v.Length) + v;
	}

	/// <summary>
	/// Scales the pixel inset from a 320x480 layout to the current screen, each axis by its own
	/// ratio, truncated to whole pixels. At 640x960 both ratios are 2, so a 50x30 inset at (10,20)
	/// becomes 100x60 at (20,40).
	/// </summary>
	public static void scaleGuiTexture(GUITexture guiTexture){
		
		float hRatio = Screen.width / 320.0f;
		float vRatio = Screen.height / 480.0f;
		
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.width = (int) (pixelInset.width * hRatio);
		pixelInset.height = (int) (pixelInset.height * vRatio);
		pixelInset.x = (int) (pixelInset.x * hRatio);
		pixelInset.y = (int) (pixelInset.y * vRatio);
		guiTexture.pixelInset = pixelInset;
	}
	
	public static void scaleGuiText(GUIText guiText, Font smallFont, Font bigFont) {
	}

	public static void GUIPositionScale(GUITexture guiTexture) {
		// A texture placed exactly at y = 1 is left alone. Any other y is divided by the aspect
		// ratio times 1.5: at 320x480, r is 1 and y stays the same; at 480x320, r is 2.25 and y
		// 0.9 becomes 0.4.
		if (guiTexture.transform.position.y != 1f) {
			float iV = 0.6666667f; // inverse de 1.5
			float ratio = (float)Screen.width / Screen.height;
			float r = ratio / iV;
			
			Vector3 v = new Vector3(guiTexture.transform.position.x, guiTexture.transform.position.y / r, guiTexture.transform.position.z);
			guiTexture.transform.position = v;
		}
	}

	public static void scaleCCText(Transform ccTextObj) {
	}

	/// <summary>
	/// Truncates to whole centiseconds and splits them into minutes, seconds and hundredths. For
	/// 65.5, this gives 6550, which is shown as "01:05.50", or "01:05" without hundredths. Minutes
	/// can go past two digits.
	/// </summary>
	public static string FormatSeconds(float elapsed, bool withMilisec)
	{
		int centiseconds = (int)(elapsed * 100.0f);
		
		int minutes = centiseconds / 6000;
		int seconds = (centiseconds % 6000) / 100;
		centiseconds = centiseconds % 100;
		if (withMilisec) {
			return System.String.Format ("{0:00}:{1:00}.{2:00}", minutes, seconds, centiseconds);
		} else {
			return System.String.Format ("{0:00}:{1:00}", minutes, seconds);
		}

	}

	/// <summary>
	/// True until setFirstLaunch stores 1, because a missing key reads as 0.
	/// </summary>
	public static bool firstLaunch(){
		return PlayerPrefs.GetInt("firstlaunch",0)==0;
	}

	public static void setFirstLaunch(){
		PlayerPrefs.SetInt("firstlaunch",1);
		PlayerPrefs.Save ();
	}

	public static int getGameLaunchedCount(){
		return PlayerPrefs.GetInt ("gamecount", 0);
	}

	static void setGameLaunchedCount(int num){
		PlayerPrefs.SetInt ("gamecount", num);
		PlayerPrefs.Save ();
	}

	public static void addGameLaunchedCount(){
		setGameLaunchedCount (getGameLaunchedCount() + 1);
	}

	/// <summary>
	/// Shuffles the array in place from the end, swapping each slot with an index from
	/// Random.Range. Its integer upper bound is exclusive, so r lies between 0 and i - 1. The same
	/// array is returned.
	/// </summary>
	public static int[] RandomizeIntArray(int[] arr)
	{
		for (int i = arr.Length - 1; i > 0; i--){
			int r = UnityEngine.Random.Range(0,i);
			int tmp = arr[i]; arr[i] = arr[r]; arr[r] = tmp;
		}
		return arr;

	}

	public static int getTutoShowCount(){
		return PlayerPrefs.GetInt ("tutoshowcount", 0);
	}
	
	public static void addTutoShowCount(){
		int t = getTutoShowCount () + 1;
		PlayerPrefs.SetInt ("tutoshowcount", t);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Solves origin.z + t * direction.z = 0 to find where the main camera's ray crosses the z = 0
	/// plane. For a camera at z = -10 looking along +z, t is 10.
	/// </summary>
	public static Vector3 GetWorldPos(Vector2 screenPos){
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		float distanceToZeroes = -ray.origin.z / ray.direction.z;
		return ray.GetPoint(distanceToZeroes);
	}

	/// <summary>
	/// Names are keyed by 1-based player number (playerName1, playerName2 and so on). A missing
	/// name reads as empty, and setPlayerName does not call Save.
	/// </summary>
	public static string getPlayerName(int num) {
		return PlayerPrefs.GetString ("playerName" + num, "");
	}
	
	public static void setPlayerName(int num, string name) {
		PlayerPrefs.SetString ("playerName" + num, name);
	}

	public static int getGameFinishedCount(){
		return PlayerPrefs.GetInt ("gamecountfinished", 0);
	}

	/// <summary>
	/// An achievement is sent only when the new count exactly equals a listed threshold, so each is
	/// sent by the single call that reaches it. A count of 11 sends nothing.
	/// </summary>
	public static void addGameFinishedCount(){
		int count = getGameFinishedCount () + 1;
		PlayerPrefs.SetInt ("gamecountfinished", count);
		PlayerPrefs.Save ();

		switch (count) {

		case 1:

			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished1",100);

			break;
		case 10:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished10",100);
			
			break;
		case 20:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished20",100);
			
			break;
		case 50:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished50",100);
			
			break;
		case 100:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished100",100);
			
			break;
		case 200:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished200",100);
			
			break;
		case 500:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished500",100);
			
			break;
		case 1000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished1000",100);
			
			break;
		case 10000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Finished10000",100);
			
			break;
		}
	}

	public static int getSpareCount(){
		return PlayerPrefs.GetInt ("sparecount", 0);
	}
	
	/// <summary>
	/// Uses the same exact-match pattern for spares, with thresholds 1, 10, 50, 100, 200, 500, 1000
	/// and 10000. addStrikeCount mirrors it.
	/// </summary>
	public static void addSpareCount(){
		int count = getSpareCount () + 1;
		PlayerPrefs.SetInt ("sparecount", count);
		PlayerPrefs.Save ();

		switch (count) {
			
		case 1:
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare1",100);
			
			break;
		case 10:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare10",100);
			
			break;
		case 50:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare50",100);
			
			break;
		case 100:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare100",100);
			
			break;
		case 200:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare200",100);
			
			break;
		case 500:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare500",100);
			
			break;
		case 1000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare1000",100);
			
			break;
		case 10000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Spare10000",100);
			
			break;
		}
	}

	public static int getStrikeCount(){
		return PlayerPrefs.GetInt ("strikecount", 0);
	}
	
	public static void addStrikeCount(){
		int count = getStrikeCount () + 1;
		PlayerPrefs.SetInt ("strikecount", count);
		PlayerPrefs.Save ();
		
		switch (count) {
			
		case 1:
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike1",100);
			
			break;
		case 10:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike10",100);
			
			break;
		case 50:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike50",100);
			
			break;
		case 100:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike100",100);
			
			break;
		case 200:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike200",100);
			
			break;
		case 500:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike500",100);
			
			break;
		case 1000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike1000",100);
			
			break;
		case 10000:
			
			submitAchievement("com.renrivan.game.Bowling3D.Western.Strike10000",100);
			
			break;
		}
	}

	public static void saveBowling3DTile(){
	}

	public static int getCumulatedScore(){
		return PlayerPrefs.GetInt ("cumulatedscore", 0);
	}
	
	/// <summary>
	/// Sends only the achievement for the highest bracket the new total falls in, and sends it
	/// again on every call while the total stays there. A total of 4200 sends CumulatedScore1000,
	/// and 12000 sends CumulatedScore10000. A single-game score of 300 also sends PerfectScore.
	/// </summary>
	public static void addCumulatedScore(int score){
		int count = getCumulatedScore () + score;
		PlayerPrefs.SetInt ("cumulatedscore", count);
		PlayerPrefs.Save ();

		if (count >= 1000 && count < 5000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore1000",100);		
		} else if (count >= 5000 && count < 10000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore5000",100);		
		} else if (count >= 10000 && count < 50000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore10000",100);		
		} else if (count >= 50000 && count < 100000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore50000",100);		
		} else if (count >= 100000 && count < 1000000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore100000",100);		
		} else if (count >= 1000000) {
			submitAchievement("com.renrivan.game.Bowling3D.Western.CumulatedScore1000000",100);		
		}

		submitScore (count);


		if (score==300){
			submitAchievement("com.renrivan.game.Bowling3D.Western.PerfectScore",100);
		}
	}

	/// <summary>
	/// An id missing from achievements makes the Dictionary indexer throw KeyNotFoundException.
	/// Every caller here passes 100.
	/// </summary>
	public static void submitAchievement(string id,int pourcent){
		PluginScript.Instance.submitAchievement(Common.achievements [id],pourcent);
	}

	public static void submitScore(int score){
		PluginScript.Instance.submitScore("LEADERBOARD_ID_PLACEHOLDER",score);
	}

	/// <summary>
	/// Converts pixels to inches using Screen.dpi and compares the diagonal with 6. For example,
	/// 1536x2048 at 264 dpi is about 5.8 by 7.8 inches, a 9.7-inch diagonal, so the result is true.
	/// Any exception gives false.
	/// </summary>
	public static bool isTablet(){
		try {
			float widthInches = Screen.width / Screen.dpi;
			float heightInches = Screen.height / Screen.dpi;
			double screenDiagonal = Mathf.Sqrt( widthInches * widthInches + heightInches * heightInches );
			return screenDiagonal >= 6; // 6 inches is the minimum size for a screen to be considered as a tablet
		}catch(Exception){
			return false;
		}
	}
}
