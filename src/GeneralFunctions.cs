/*
 * Starts the ad cycle and keeps the home-scene sound button sprite in step with the saved setting.
 * Also handles the buttons for starting, restarting, pausing, resuming, settings, info and game
 * over. Scene changes go through playBtnClick, which plays the click, waits half a second, then
 * loads the scene and resets the score and word counters. Popups share
 * GameManager.isAnyPopupDiaply, so pause and info cannot open while another popup is up.
 */
using UnityEngine;
using System.Collections;

public class GeneralFunctions : MonoBehaviour {

	public AudioClip btnSound;
	public AudioClip gameOverSound;
	public static GeneralFunctions instance;
		
	public GameObject adObj;

	// Use this for initialization
	void Start () {
		// Clears the popup flag left in the static field from a previous scene, and seeds
		// first-run defaults before any setting is read.
		GameManager.isAnyPopupDiaply = false;
		GameManager.initFirstRun ();
		instance = this;

		// Sound ON/OFF 
		if(GameManager.isSoundOn())
		{
			if(Application.loadedLevelName.Equals("HomeScene")){
				GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName="btn_sound_on";
				GameObject.Find("soundBtn").GetComponent<UIButton>().normalSprite="btn_sound_on";
			}
		}else{
			if(Application.loadedLevelName.Equals("HomeScene")){
			GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName="btn_sound_off";
			GameObject.Find("soundBtn").GetComponent<UIButton>().normalSprite="btn_sound_off";
			}

		}

		if (Application.loadedLevelName.Equals("HomeScene")) {
			StartCoroutine(showAdAfterTime(5));
				}	
	}

	/// <summary>
	/// Shows an ad after the delay, then starts itself again with a 10 second delay. On the home
	/// scene an ad therefore appears at 5, 15, 25 seconds and so on while this object lives.
	/// </summary>
	IEnumerator showAdAfterTime(float time){
		yield return new WaitForSeconds(time);


		showFullscreenAd();
		StartCoroutine(showAdAfterTime(10));

	}

	public void showRandomFullscreenAd(){
				if (GameManager.isAdsOn() == false) {
						return;
				}
				// Random.Range with ints excludes 10, giving 0 to 9; only 6 to 9 pass, so 4 in 10
				// calls activate the ad object.
				if (adObj && Random.Range (0, 10) > 5) {
						adObj.SetActive (true);
				}
		}
	
	public void showFullscreenAd(){
				if (GameManager.isAdsOn() == false) {
						return;
				}
				// Creates a new copy of the ad object on each call rather than activating the
				// assigned one.
				Instantiate (adObj);
		}
	

	public void startGame(string sceneName){

			if (sceneName.Equals ("EndlessGameScene")) {
				GameManager.isGameOver = false;
				GameManager.isGamePaused = false;
				GameManager.score = 0;

			
								StartCoroutine (playBtnClick (sceneName));
						} else {
								GameManager.isGameOver = false;
								GameManager.isGamePaused = false;
				GameManager.score = 0;

			
				StartCoroutine (playBtnClick (sceneName));
						}
		}

	public void loadMainMenu(){
		

		StartCoroutine (playBtnClick ("HomeScene"));


	}

	public void restartLevel(string sceneName){

		GameManager.isGameOver = false;
		GameManager.isGamePaused = false;
		StartCoroutine (playBtnClick (sceneName));
	
	}

	public void pauseGame(){

		// Pause is refused while a row explode, column explode or move add is pending, or while
		// another popup is open.
		if (GridManagerScript.instance.isExplodeRow == false && GridManagerScript.instance.isExplodeColumn == false && GridManagerScript.instance.isMoveAdding == false && GameManager.isAnyPopupDiaply == false) {
			GameManager.isGamePaused =true;
			GameManager.isAnyPopupDiaply =true;
			GameObject.Find ("PauseContainer").GetComponent<TweenPosition> ().Toggle ();
		}

	}

	public void resumeGame(){

		GameObject.Find ("PauseContainer").GetComponent<TweenPosition>().Toggle();
		GameManager.isGamePaused =false;
		GameManager.isAnyPopupDiaply =false;
		if (Application.loadedLevelName.Equals ("TimedGameScene")) {

			// The timed scene's timer is restarted explicitly after the popup closes.
			GameObject.Find("TimerObject").GetComponent<TimerScript>().afterPauseStartTimer();
				}


	}

	public void gameOver(){
		if (GameManager.isSoundOn () && gameOverSound != null)
						AudioSource.PlayClipAtPoint (gameOverSound, Camera.main.transform.position);

	
				
				if(Application.loadedLevelName.Equals("TimedGameScene")){
			// The return value is ignored; the call is made for its side effect of saving a new
			// top score before submission.
			GameManager.isHighScoreForTimeLevel();
			AndroidGameCenterManager.instance.submitScore (AndroidGameCenterManager.LEADERBOARD_NAME_TimeLevel);
		}else if(Application.loadedLevelName.Equals("MovedGameScene")){
			GameManager.isHighScoreForMoveLevel();
			AndroidGameCenterManager.instance.submitScore (AndroidGameCenterManager.LEADERBOARD_NAME_MoveLevel);
		}


				GameManager.isGameOver = true;
				GameObject.Find ("GameOverContainer").GetComponent<TweenPosition>().Toggle();

		
	}

	public void soundOnOff(){
		// The click plays before the toggle, so it is heard only when switching sound off.
		playBtnPressSound();
				if(GameManager.isSoundOn())
				{
			GameManager.setSoundOn(false);

			if(Application.loadedLevelName.Equals("HomeScene")){
				GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName="btn_sound_off";
				GameObject.Find("soundBtn").GetComponent<UIButton>().normalSprite="btn_sound_off";
			}

				}else{
			GameManager.setSoundOn(true);
			
			if(Application.loadedLevelName.Equals("HomeScene")){
				GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName="btn_sound_on";
				GameObject.Find("soundBtn").GetComponent<UIButton>().normalSprite="btn_sound_on";
			}

				}

	}


	public void playBtnPressSound(){
				if (GameManager.isSoundOn () && btnSound != null)
						AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
		}

	/// <summary>
	/// Callers start this as a coroutine; the half-second wait lets the click sound play before the
	/// scene loads.
	/// </summary>
	public IEnumerator playBtnClick(string sceneName){
				playBtnPressSound ();
				yield return new WaitForSeconds (0.5f);
				Application.LoadLevel (sceneName);
		if (Application.loadedLevelName.Equals ("MovedGameScene")) {

			GameManager.noOfMoves = 30;
				}
		GameManager.score = 0;
				GameManager.wordCounter = 0;
		}


	public void ShowLeaderBoard(){

		AndroidGameCenterManager.instance.showLeaderBoardsUI();
	}

	public void show_hide_SettingPopup(){

		GameObject.Find ("SettingPopup").GetComponent<TweenPosition>().Toggle();

	}
	  public void rateThis(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.wordgame");

	}

	public	IEnumerator showmsg(string msg){

		GameObject.Find ("MsgLbl").GetComponent<UILabel>().text=msg;

		yield return new WaitForSeconds(3);

		GameObject.Find ("MsgLbl").GetComponent<UILabel>().text=string.Empty;
	}

	public void showInfoScreen(){

		if(GameManager.isAnyPopupDiaply == false){

		GameManager.isAnyPopupDiaply =true;
		GameObject.Find ("InfoPopup").GetComponent<TweenPosition>().Toggle();
		
		}
	}

	public void hideInfoPopup(){

		GameObject.Find ("InfoPopup").GetComponent<TweenPosition>().Toggle();
		GameManager.isAnyPopupDiaply = false;
	}




}
