/*
 * Checks the home scene and the stored settings: first-launch grants, the sound toggle and its
 * effect in a game, the music player kept across loads, ad timing, popups and records. Every case
 * starts with Load or Mode and advances time with Engine.Run.
 */
using UnityEngine;
using Xunit;

public class HomeTests : GameTest {

	[Fact]
	public void FirstLaunchGrantsPowerUpsOncePlaysHomeTrackAndShowsAds () {
		Load("HomeScene");
		// First launch grants 10 of every power-up. The second Load below shows the grant is not
		// repeated.
		Assert.Equal(new[] { 10, 10, 10, 10, 10 }, new[] { GameManager.getNumOfRowExplode(), GameManager.getNumOfColExplode(), GameManager.getNumOfShuffle(), GameManager.getNumOfMoves(), GameManager.getNumOfSeconds() });
		Assert.Equal("btn_sound_on", GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName);
		Assert.Equal(1, Count("sound HomeMusic"));
		// The first ad comes 5 s after load and the next 10 s later: none by 4.9 s, one by 5.1 s,
		// two by 15.1 s.
		Engine.Run(4.9f);
		Assert.Equal(0, Count("ad shown"));
		Engine.Run(0.2f);
		Assert.Equal(1, Count("ad shown"));
		Engine.Run(10f);
		Assert.Equal(2, Count("ad shown"));

		GameManager.setNumOfRowExplode(3);
		Load("HomeScene");
		Assert.Equal(3, GameManager.getNumOfRowExplode());
	}

	[Fact]
	public void SoundButtonFlipsTheStoredSettingSpriteMusicAndGameSounds () {
		Load("HomeScene");
		Program.Click("soundBtn");
		// A stored 1 means sound off. One click from the default writes 1, and StoredSettings
		// shows that setSoundOn(false) writes 1 too.
		Assert.Equal(1, PlayerPrefs.GetInt("isSoundOn"));
		Assert.Equal("btn_sound_off", GameObject.Find("soundBtn").GetComponent<UIButton>().normalSprite);
		Assert.Null(GameObject.Find("HomeMusic"));
		Load("HomeScene");
		Assert.Equal("btn_sound_off", GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName);

		// Clearing the output limits the sound counts below to this game.
		output.GetStringBuilder().Clear();
		Program.Click("EndlessBtn");
		Engine.Run(0.6f);
		// Setting the counter to 9 makes CAT the tenth word in a row, which starts the power
		// phase.
		GameManager.wordCounter = 9;
		Program.Drag(Word("CAT", 3, 0));
		Engine.Run(0.4f);
		Assert.Equal(3, GameManager.score);
		Assert.True(GridManagerScript.instance.isBoxPowerOn);
		// With sound off, no game sound is logged, not even the music.
		Assert.Equal(0, Count("sound right") + Count("sound tap") + Count("sound power") + Count("sound button") + Count("sound GameMusic"));

		Program.Click("HomeBtn");
		Engine.Run(0.6f);
		Program.Click("soundBtn");
		Assert.True(GameManager.isSoundOn());
		Assert.Equal("btn_sound_on", GameObject.Find("soundBtn").GetComponent<UISprite>().spriteName);
		Assert.NotNull(GameObject.Find("HomeMusic"));
	}

	[Fact]
	public void MusicPlayerIsKeptAcrossLoadsAndPlaysTheSceneTrack () {
		Mode("TimedBtn");
		Assert.NotNull(GameObject.Find("GameMusic"));
		Assert.Null(GameObject.Find("HomeMusic"));
		Program.Click("HomeBtn");
		Engine.Run(0.6f);
		// Only one music player survives the scene change, and HomeMusic has been played twice: at
		// the first home load and on return.
		Assert.Single(Object.FindObjectsOfType<musicPlayerScript>());
		Assert.NotNull(GameObject.Find("HomeMusic"));
		Assert.Null(GameObject.Find("GameMusic"));
		Assert.Equal(2, Count("sound HomeMusic"));
	}

	[Fact]
	public void RestartPlaysTheModeAgainAndHomeShowsRecordsAndPoints () {
		Mode("MovesBtn");
		GameManager.score = 12;
		GameManager.noOfMoves = 4;
		Program.Click("RestartBtn");
		Engine.Run(0.6f);
		Assert.Equal("MovedGameScene", Application.loadedLevelName);
		Assert.Equal(0, GameManager.score);
		// Restart resets the score to 0 and the moves to 30.
		Assert.Equal(30, GameManager.noOfMoves);

		PlayerPrefs.SetInt("TopScoreForMoveLevel", 7);
		PlayerPrefs.SetInt("TopScoreForTimeLevel", 9);
		GameManager.setTotalPoints(20);
		Program.Click("HomeBtn");
		Engine.Run(0.6f);
		// The home labels read the records straight from PlayerPrefs, and the points from the
		// running total.
		Assert.Equal("High Score : 7", Label("highScoreMoveLevel_lbl"));
		Assert.Equal("High Score : 9", Label("highScoreTimeLevel_lbl"));
		Assert.Equal("Points: 20", Label("totalPoints"));
	}

	[Fact]
	public void LeaderboardShowsTheSubmittedScore () {
		Mode("TimedBtn");
		GameManager.score = 12;
		// With one second left, one more second ends the game, and that submits 12 to the time
		// leaderboard shown later.
		TimerScript.timeCount = 1;
		Engine.Run(1f);
		Program.Click("HomeBtn");
		Engine.Run(0.6f);
		Program.Click("LeaderboardBtn");
		Assert.Contains("leaderboard TimeLevel: 12", output.ToString());
	}

	[Fact]
	public void PopupsRatingAndMessage () {
		Load("HomeScene");
		Program.Click("SettingBtn");
		Engine.Run(0.3f);
		Assert.True(Shown("SettingPopup"));
		Program.Click("SettingBtn");
		Engine.Run(0.3f);
		Assert.False(Shown("SettingPopup"));
		Program.Click("RateBtn");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.wordgame", output.ToString());
		GeneralFunctions.instance.StartCoroutine(GeneralFunctions.instance.showmsg("saved"));
		Assert.Equal("saved", Label("MsgLbl"));
		Engine.Run(3f);
		Assert.Equal("", Label("MsgLbl"));

		Program.Click("EndlessBtn");
		Engine.Run(0.6f);
		// While the game is paused, InfoBtn shows nothing.
		Program.Click("PauseBtn");
		Program.Click("InfoBtn");
		Engine.Run(0.3f);
		Assert.False(Shown("InfoPopup"));
		Program.Click("ResumeBtn");
		Program.Click("InfoBtn");
		Engine.Run(0.3f);
		Assert.True(Shown("InfoPopup"));
		Program.Click("InfoCloseBtn");
		Engine.Run(0.3f);
		Assert.False(Shown("InfoPopup"));
		Assert.False(GameManager.isAnyPopupDiaply);
	}

	[Fact]
	public void StoredSettings () {
		GameManager.setTheme();
		Assert.Equal(1, PlayerPrefs.GetInt("Theme"));
		GameManager.setTheme();
		Assert.Equal(0, PlayerPrefs.GetInt("Theme"));
		// setTheme writes 0 only when the stored value is 1; any other value, 5 here, becomes 1.
		PlayerPrefs.SetInt("Theme", 5);
		GameManager.setTheme();
		Assert.Equal(1, PlayerPrefs.GetInt("Theme"));

		Assert.True(GameManager.isAdsOn());
		GameManager.removeAds();
		Assert.False(GameManager.isAdsOn());
		GameManager.unlockEndlessLevel();
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockEndless"));
		// setTotalPoints adds to the total: 5 then 7 gives 12.
		GameManager.setTotalPoints(5);
		GameManager.setTotalPoints(7);
		Assert.Equal(12, GameManager.getTotalPoints());
		// Without a home load, nothing has granted charges yet, so seconds start at 0.
		Assert.Equal(0, GameManager.getNumOfSeconds());
		GameManager.setNumOfSeconds(4);
		Assert.Equal(4, GameManager.getNumOfSeconds());

		Assert.True(GameManager.isSoundOn());
		GameManager.setSoundOn(false);
		Assert.Equal(1, PlayerPrefs.GetInt("isSoundOn"));
		Assert.False(GameManager.isSoundOn());
	}

	[Fact]
	public void RecordIsSavedOnlyWhenBeaten () {
		PlayerPrefs.SetInt("TopScoreForTimeLevel", 5);
		GameManager.score = 5;
		// A tie does not count: 5 against a record of 5 is false, and 6 beats it and is saved.
		Assert.False(GameManager.isHighScoreForTimeLevel());
		GameManager.score = 6;
		Assert.True(GameManager.isHighScoreForTimeLevel());
		Assert.Equal(6, GameManager.getHighScoreForTimeLevel());
		PlayerPrefs.SetInt("TopScoreForMoveLevel", 6);
		Assert.False(GameManager.isHighScoreForMoveLevel());
	}

	[Fact]
	public void NoAdsAfterRemoveAds () {
		// With ads removed, no ad is shown in 16 s of the home scene.
		GameManager.removeAds();
		Load("HomeScene");
		Engine.Run(16f);
		Assert.Equal(0, Count("ad shown"));
	}
}
