/*
 * Plays the three game modes end to end: loading, tracing and scoring words, tiles falling and
 * refilling, prizes, the power phase, idle hints, the timer and move limits, game over, the touch
 * line, board scaling and labels. Grid positions are given as row and column on a 7 by 7 board.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest {

	[Fact]
	public void ModeButtonLoadsAFreshGridAfterHalfASecond () {
		Load("HomeScene");
		Program.Click("TimedBtn");
		// Modes load 0.5 s after the click: the home scene is still loaded at 0.4 s and replaced
		// by 0.6 s.
		Engine.Run(0.4f);
		Assert.Equal("HomeScene", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("TimedGameScene", Application.loadedLevelName);
		// For i from 0 to 48, i / 7 is the row and i % 7 the column.
		Assert.All(Enumerable.Range(0, 49), i => Assert.InRange(Tile(i / 7, i % 7).character, 'A', 'Y'));
		Assert.Equal(" 60", Label("time_lbl"));
		Assert.Equal("0", Label("score_lbl"));
		// Before any frame the counter label shows X. LabelsShowTheirValues gets the formatted
		// "Word Count:" text only after Engine.Frame.
		Assert.Equal("X", Label("wordCounter_lbl"));
		Assert.Equal(1, Count("sound GameMusic"));
		Mode("MovesBtn");
		Assert.Equal("30", Label("moves_lbl"));
	}

	[Fact]
	public void DragTracesNeighboursIgnoresOthersAndCutsBack () {
		Mode("EndlessBtn");
		Word("CAT", 3, 0);
		Program.Press(3, 0);
		Program.Press(3, 1);
		// Pressing a tile that is not next to the last one, (5, 5) here, adds nothing.
		Program.Press(5, 5);
		Assert.Equal("CA", Label("CurrentWord_lbl"));
		Program.Press(3, 2);
		Assert.Equal("CAT", Label("CurrentWord_lbl"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Line").Length);
		Assert.Equal("Green", Tile(3, 2).GetComponent<Animator>().state);
		// Pressing the previous tile again cuts the path back to it, removes a line and turns the
		// dropped tile from Green back to Blue.
		Program.Press(3, 1);
		Assert.Equal("CA", Label("CurrentWord_lbl"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Line"));
		Assert.Equal("Blue", Tile(3, 2).GetComponent<Animator>().state);
		// (2, 2) is diagonal to (3, 1), so diagonal neighbours extend the word.
		Program.Press(2, 2);
		Assert.Equal(3, Label("CurrentWord_lbl").Length);
	}

	[Fact]
	public void WordScoresRemovesItsTilesAndRefillsTheTop () {
		Mode("EndlessBtn");
		int[][] path = Word("CAT", 3, 0);
		Tile(3, 1).isNormalSprite = false;
		Tile(3, 1).spriteChanger();
		LetterScript[] above = { Tile(2, 0), Tile(1, 1), Tile(0, 2) };
		Program.Drag(path);
		// Turning one tile off its normal sprite raises CAT from the plain 3 points to 7.
		Assert.Equal(7, GameManager.score);
		Assert.Equal(7, GameManager.getTotalPoints());
		Assert.Equal(1, GameManager.wordCounter);
		Assert.Equal(1, Count("sound right"));
		// Each tile above a removed one drops one row in its own column.
		Assert.Equal(new[] { above[0], above[1], above[2] }, new[] { Tile(3, 0), Tile(2, 1), Tile(1, 2) });

		// An unknown word plays the wrong sound and resets the counter.
		Program.Drag(Word("QXZ", 3, 0));
		Assert.Equal(1, Count("sound wrong"));
		Assert.Equal(0, GameManager.wordCounter);
		Assert.NotEqual("Green", Tile(3, 1).GetComponent<Animator>().state);

		GameManager.wordCounter = 4;
		// A two-letter word scores nothing and resets the counter, but plays no wrong sound.
		Program.Drag(Word("AT", 3, 0));
		Assert.Equal(7, GameManager.score);
		Assert.Equal(0, GameManager.wordCounter);
		Assert.Equal(1, Count("sound wrong"));
	}

	[Fact]
	public void TilesAboveAWordInOneColumnLandInOrder () {
		Mode("EndlessBtn");
		LetterScript[] before = Column(2);
		Program.Drag(Word("CAT", 3, 2, 1, 0));
		LetterScript[] after = Column(2);
		// The three removed tiles sit in rows 3 to 5 of column 2: rows 0 to 2 drop to 3 to 5, row
		// 6 stays, and the top three are new tiles.
		Assert.Equal(before.Take(3), after.Skip(3).Take(3));
		Assert.Equal(before[6], after[6]);
		Assert.Empty(after.Take(3).Intersect(before));
		Assert.All(after, tile => Assert.Equal(tile.transform.parent.position.y, tile.transform.position.y, 3));
	}

	[Fact]
	public void PrizeWhenTheScoreLandsOnAMultipleOfFifty () {
		Mode("EndlessBtn");
		GameManager.score = 47;
		Program.Drag(Word("CAT", 3, 0));
		// 47 + 3 lands on 50 and grants one more charge. 96 + 7 = 103 passes 100 without landing
		// on it, so no charge is added.
		Assert.Equal(31, PowerUps());

		GameManager.score = 96;
		int[][] path = Word("CAT", 3, 0);
		Tile(3, 1).isNormalSprite = false;
		Tile(3, 1).spriteChanger();
		Program.Drag(path);
		Assert.Equal(103, GameManager.score);
		Assert.Equal(31, PowerUps());
	}

	[Fact]
	public void TenthWordInARowStartsThePowerPhase () {
		Mode("TimedBtn");
		GameManager.wordCounter = 9;
		int seconds = TimerScript.timeCount;
		Program.Drag(Word("CAT", 3, 0));
		// The tenth word adds 10 seconds. The range allows the clock to tick once during the drag.
		Assert.InRange(TimerScript.timeCount, seconds + 9, seconds + 10);
		// A one-tile drag scores nothing. Within 0.4 s the power phase sets every tile's point to
		// 2 and turns it Red, and 10 s later it is over.
		Program.Drag(new[] { 0, 0 });
		Engine.Run(0.4f);
		Assert.True(GridManagerScript.instance.isBoxPowerOn);
		Assert.All(Enumerable.Range(0, 49), i => Assert.Equal(2, Tile(i / 7, i % 7).point));
		Assert.Equal("Red", Tile(6, 6).GetComponent<Animator>().state);
		Assert.Equal(1, Count("sound power"));
		Engine.Run(10f);
		Assert.False(GridManagerScript.instance.isBoxPowerOn);
		Assert.Equal("Blue", Tile(6, 6).GetComponent<Animator>().state);
		Assert.Equal(1, Tile(6, 6).point);
		// A tile cloned from newBoxPrefab after the phase also shows Blue.
		LetterScript fresh = ((GameObject)Object.Instantiate(GridManagerScript.instance.newBoxPrefab)).GetComponent<LetterScript>();
		fresh.spriteChanger();
		Assert.Equal("Blue", fresh.GetComponent<Animator>().state);

		Mode("MovesBtn");
		GameManager.wordCounter = 9;
		Program.Drag(Word("CAT", 3, 0));
		// In moves mode the tenth word gives 30 − 1 for the release + 5 = 34, and the banner hides
		// within 1 s.
		Assert.Equal(34, GameManager.noOfMoves);
		Assert.True(Shown("NotificationContainer"));
		Engine.Run(1f);
		Assert.False(Shown("NotificationContainer"));
	}

	[Fact]
	public void IdleBoardHintsAPlacedWordAndReplaysItUntilTouched () {
		GridManagerScript grid = Mode("EndlessBtn");
		// Filling every row with Q leaves CAT, placed afterwards, as the only word to hint.
		for (int row = 0; row < 7; row++) Word("QQQQQQQ", row, 0);
		Word("CAT", 3, 0);
		Engine.Run(10.9f);
		Assert.Equal(1, Count("cat"));
		Assert.Equal(new[] { "Green", "Green", "Green", "Blue" }, new[] { Tile(3, 0), Tile(3, 1), Tile(3, 2), Tile(3, 3) }.Select(t => t.GetComponent<Animator>().state));
		Engine.Run(2f);
		Assert.Equal("Blue", Tile(3, 0).GetComponent<Animator>().state);
		// The hint replays without a second "cat" count. Pressing a tile clears hintArray and the
		// green.
		Engine.Run(10.5f);
		Assert.Equal("Green", Tile(3, 2).GetComponent<Animator>().state);
		Assert.Equal(1, Count("cat"));
		Program.Press(0, 0);
		Assert.Empty(grid.hintArray);
		Assert.Equal("Blue", Tile(3, 2).GetComponent<Animator>().state);

		// After release the idle clock restarts, so a new hint comes with a second count. After a
		// shuffle and a board of only Q, no tile is hinted.
		Program.Release();
		Engine.Run(12.5f);
		Assert.Equal(2, Count("cat"));
		Program.Click("ShuffleBtn");
		Engine.Run(1.1f);
		for (int row = 0; row < 7; row++) Word("QQQQQQQ", row, 0);
		Engine.Run(11f);
		Assert.All(Enumerable.Range(0, 49), i => Assert.Equal("Blue", Tile(i / 7, i % 7).GetComponent<Animator>().state));
	}

	[Fact]
	public void TimedGameWarnsAtTenAndEndsAtZero () {
		Mode("TimedBtn");
		Engine.Run(49f);
		Assert.Equal(0, Count("sound timeWarning"));
		// The warning plays once timeCount reaches 10, after 50 of the 60 seconds. Ten more
		// seconds end the game.
		Engine.Run(1f);
		Assert.Equal(10, TimerScript.timeCount);
		Assert.Equal(1, Count("sound timeWarning"));
		Engine.Run(10f);
		Assert.True(GameManager.isGameOver);
		Assert.Equal(1, Count("sound gameOver"));
	}

	[Fact]
	public void EachReleaseCostsAMoveUntilGameOver () {
		Mode("MovesBtn");
		GameManager.noOfMoves = 2;
		// Every release costs a move, even one that makes no word, and the move that reaches 0
		// ends the game.
		Program.Drag(new[] { 0, 0 });
		Assert.Equal(1, GameManager.noOfMoves);
		Assert.False(GameManager.isGameOver);
		Program.Drag(new[] { 0, 0 });
		Assert.True(GameManager.isGameOver);
	}

	[Fact]
	public void GameOverSavesABeatenRecordSubmitsAndStopsPlay () {
		Mode("MovesBtn");
		PlayerPrefs.SetInt("TopScoreForMoveLevel", 3);
		GameManager.score = 5;
		GameManager.noOfMoves = 1;
		Program.Drag(new[] { 0, 0 });
		// Beating the stored record of 3 saves 5 and submits it. After game over a drag scores
		// nothing and gives only one tap sound.
		Assert.Equal(5, GameManager.getHighScoreForMoveLevel());
		Assert.Contains("leaderboard MoveLevel got 5", output.ToString());
		Assert.Equal(1, Count("sound gameOver"));
		Assert.True(Shown("GameOverContainer"));
		Assert.Equal("Score : 5", Label("GameOverscore_lbl"));
		Program.Drag(Word("CAT", 3, 0));
		Assert.Equal(5, GameManager.score);
		Assert.Equal(1, Count("sound tap"));
	}

	[Fact]
	public void TouchLineFollowsThePointerUntilGameOver () {
		Mode("EndlessBtn");
		Transform line = GameObject.Find("touchLine").transform;
		Input.held = true;
		Engine.Frame();
		Input.mousePosition = new Vector3(3f, 4f, 0f);
		Engine.Frame();
		Assert.Equal(new Vector3(0f, 0f, -1f), line.position);
		// From (0, 0) to (3, 4) the line is 5 long, so the x scale is 5 / 300. The angle is 53.13°
		// + 180° = 233.13°.
		Assert.Equal(233.13f, line.rotation.eulerAngles.z, 2);
		Assert.Equal(5f / 300f, line.localScale.x, 5);
		// After game over the line stops following the pointer.
		GameManager.isGameOver = true;
		Input.mousePosition = new Vector3(6f, 8f, 0f);
		Engine.Frame();
		Assert.Equal(5f / 300f, line.localScale.x, 5);
	}

	[Fact]
	public void BoardFitsTheScreenAspect () {
		Mode("EndlessBtn");
		Transform board = GameObject.Find("Board").transform;
		Assert.Equal(0.6f / 0.65f, board.localScale.x, 4);
		Assert.Equal(0.6f / 0.65f, board.position.x, 4);
		Assert.Equal(1.2f / 0.65f, board.position.y, 4);
	}

	[Fact]
	public void LabelsShowTheirValues () {
		Mode("TimedBtn");
		GameManager.score = 7;
		GameManager.wordCounter = 3;
		// The time-mode labels show stored charges; explodeCol_lbl still shows the granted 10.
		GameManager.setNumOfSeconds(4);
		GameManager.setNumOfShuffle(2);
		Engine.Frame();
		Assert.Equal(new[] { "7", "Word Count:3", "4", "2", "10", "Score : 7" }, new[] { "score_lbl", "wordCounter_lbl", "extraTime_lbl", "shuffle_lbl", "explodeCol_lbl", "GameOverscore_lbl" }.Select(Label));
		Mode("MovesBtn");
		GameManager.setNumOfMoves(6);
		Engine.Frame();
		Assert.Equal("6", Label("ExtraMove_lbl"));
	}
}
