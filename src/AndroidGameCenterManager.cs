using UnityEngine;

/// <summary>
/// Sends scores to the leaderboards and shows them. Like the music player, one copy lives on a
/// HomeScene object across scene loads, and later copies destroy themselves.
/// </summary>
public class AndroidGameCenterManager : MonoBehaviour {

	public const string LEADERBOARD_NAME_TimeLevel = "TimeLevel";
	public const string LEADERBOARD_NAME_MoveLevel = "MoveLevel";

	public static AndroidGameCenterManager instance;

	void Start () {
		if (GameManager.isGameCenterObjectCreated) {
			Destroy (gameObject);
			return;
		}
		GameManager.isGameCenterObjectCreated = true;
		DontDestroyOnLoad (gameObject);
		instance = this;
	}

	/// <summary>
	/// Reports the current score to the named board.
	/// </summary>
	public void submitScore (string leaderboardName) {
		Social.ReportScore (GameManager.score, leaderboardName, success => {});
	}

	public void showLeaderBoardsUI () {
		Social.ShowLeaderboardUI ();
	}
}
