/*
 * Holds game-wide state as static fields shared across scenes, and wraps PlayerPrefs reads and
 * writes for settings, high scores, points and power-up counts. Missing PlayerPrefs keys read as
 * 0, so several flags treat 0 as the default state, such as sound on and ads shown.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static int score = 0;
	public static int levelNo = 1;
	public static int noOfMoves = 30;
	public static bool isGameOver =false;
	public static bool isGameStart =false;
	public static bool isGamePaused =false;

	public static int wordCounter = 0;

	public static bool isMusicObjectCreated = false;
	public static bool isGameCenterObjectCreated = false;
	public static bool isFbObjectCreated = false;
	public static bool isInAppObjectCreated = false;
	public static bool isTwitterObjectCreated = false;

	public static bool isAnyPopupDiaply =false;

	/// <summary>
	/// Seeds defaults only once: isFirstRun reads 0 until it is set here, then theme 0 and ten of
	/// each power-up are stored.
	/// </summary>
	public static void initFirstRun(){

		if (PlayerPrefs.GetInt ("isFirstRun") == 0) {
			PlayerPrefs.SetInt("isFirstRun", 1);
			PlayerPrefs.SetInt("Theme", 0);
			setNumOfColExplode(10);
			setNumOfMoves(10);
			setNumOfRowExplode(10);
			setNumOfSeconds(10);
			setNumOfShuffle(10);
		}
	}

	/// <summary>
	/// Flips Theme between 0 and 1; any other stored value becomes 1.
	/// </summary>
	public static void setTheme(){

		if (PlayerPrefs.GetInt ("Theme") == 1){
			PlayerPrefs.SetInt("Theme", 0);
		}
		else{
			PlayerPrefs.SetInt("Theme", 1);
		}
	}

	public static int getHighScoreForMoveLevel(){
		return PlayerPrefs.GetInt ("TopScoreForMoveLevel");
	}

	/// <summary>
	/// Also saves the score as the new top when it beats the stored one; a tie returns false and
	/// leaves the record unchanged.
	/// </summary>
	public static bool isHighScoreForMoveLevel (){
		
		if (score > PlayerPrefs.GetInt ("TopScoreForMoveLevel")) {
			PlayerPrefs.SetInt("TopScoreForMoveLevel",score);
			return true;
		}
		return false;
	}

	public static int getHighScoreForTimeLevel(){
		return PlayerPrefs.GetInt ("TopScoreForTimeLevel");
	}

	public static bool isHighScoreForTimeLevel (){
		
		if (score > PlayerPrefs.GetInt ("TopScoreForTimeLevel")) {
			PlayerPrefs.SetInt("TopScoreForTimeLevel",score);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Stored 0 means on, so a fresh install starts with sound enabled; setSoundOn writes the same
	/// inverted encoding.
	/// </summary>
	public static bool isSoundOn(){
		
		if (PlayerPrefs.GetInt ("isSoundOn") == 0 ) {

			return true;
		}
		return false;
	}
	
	public static void setSoundOn(bool value){
		if (value) {
			PlayerPrefs.SetInt ("isSoundOn",0);
		}else{
			PlayerPrefs.SetInt ("isSoundOn",1);
		}
	}


	/// <summary>
	/// ShowAds 1 disables ads; isAdsOn treats only 0 as on.
	/// </summary>
	public static void removeAds(){
				PlayerPrefs.SetInt ("ShowAds", 1);
	}

	public static void unlockEndlessLevel(){
		PlayerPrefs.SetInt ("UnlockEndless", 1);
	}

	public static bool isAdsOn(){

		if (PlayerPrefs.GetInt ("ShowAds") == 0) {					
						return true;
				}
		return false;
	}

	/// <summary>
	/// Adds to the stored total rather than replacing it, so a negative value subtracts.
	/// </summary>
	public static void setTotalPoints(int points){

		PlayerPrefs.SetInt ("TotalPoints", (PlayerPrefs.GetInt ("TotalPoints") + points));

	}

	public static int getTotalPoints(){

				return PlayerPrefs.GetInt ("TotalPoints");

	}








	/// <summary>
	/// Each power-up count is overwritten with num, not incremented.
	/// </summary>
	public static void setNumOfRowExplode(int num){
		
		PlayerPrefs.SetInt ("ExplodeRow", num);
		
	}
	
	public static int getNumOfRowExplode(){
		
		return PlayerPrefs.GetInt ("ExplodeRow");
		
	}
	
	
	public static void setNumOfColExplode(int num){
		
		PlayerPrefs.SetInt ("ExplodeCol", num);
		
	}
	
	public static int getNumOfColExplode(){
		
		return PlayerPrefs.GetInt ("ExplodeCol");
		
	}
	
	public static void setNumOfShuffle(int num){
		
		PlayerPrefs.SetInt ("Shuffle", num);
		
	}
	
	public static int getNumOfShuffle(){
		
		return PlayerPrefs.GetInt ("Shuffle");
		
	}
	
	public static void setNumOfMoves(int num){
		
		PlayerPrefs.SetInt ("Moves", num);
		
	}
	
	public static int getNumOfMoves(){
		
		return PlayerPrefs.GetInt ("Moves");
		
	}
	
	
	public static void setNumOfSeconds(int num){
		
		PlayerPrefs.SetInt ("Seconds", num);
		
	}
	
	public static int getNumOfSeconds(){
		
		return PlayerPrefs.GetInt ("Seconds");
		
	}

}
