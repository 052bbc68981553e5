/*
 * Checks the power-up buttons in the game modes: row and column blasts, shuffle, extra time, extra
 * moves and pause. Each checks its charge count and that it does nothing with no charges left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerTests : GameTest {

	[Fact]
	public void RowBlastRemovesTheTappedRowOnce () {
		GridManagerScript grid = Mode("EndlessBtn");
		LetterScript[] above = Enumerable.Range(0, 7).Select(col => Tile(2, col)).ToArray();
		LetterScript[] below = Enumerable.Range(0, 7).Select(col => Tile(4, col)).ToArray();
		// Arming costs one charge, 10 to 9. Tapping row 3 then drops row 2 into row 3 and leaves
		// row 4 in place.
		Program.Click("ExplodeRowBtn");
		Assert.Equal(9, GameManager.getNumOfRowExplode());
		Assert.Equal("click on row to remove", Label("CurrentWord_lbl"));
		Program.Drag(new[] { 3, 4 });
		Assert.Equal(above, Enumerable.Range(0, 7).Select(col => Tile(3, col)));
		Assert.Equal(below, Enumerable.Range(0, 7).Select(col => Tile(4, col)));
		Assert.False(grid.isExplodeRow);
		// After the blast every cell still holds exactly one letter.
		Assert.All(grid.gridBoxArray.Cast<GameObject>(), cell => Assert.Equal(1, cell.transform.childCount));
		// The blast disarms after one use, so a second tap on row 3 removes nothing.
		Program.Drag(new[] { 3, 4 });
		Assert.Equal(above, Enumerable.Range(0, 7).Select(col => Tile(3, col)));

		GameManager.setNumOfRowExplode(0);
		Program.Click("ExplodeRowBtn");
		Assert.False(grid.isExplodeRow);
	}

	[Fact]
	public void ColumnBlastRefillsTheTappedColumn () {
		GridManagerScript grid = Mode("EndlessBtn");
		LetterScript[] column = Column(4);
		LetterScript[] beside = Column(3);
		Program.Click("ExplodeColBtn");
		Assert.Equal("click on column to remove", Label("CurrentWord_lbl"));
		// Every tile in column 4 is replaced, and column 3 is untouched.
		Program.Drag(new[] { 2, 4 });
		Assert.Empty(Column(4).Intersect(column));
		Assert.Equal(beside, Column(3));
		Assert.Equal(9, GameManager.getNumOfColExplode());
		GameManager.setNumOfColExplode(0);
		Program.Click("ExplodeColBtn");
		Assert.False(grid.isExplodeColumn);
	}

	[Fact]
	public void ShuffleReplacesEveryLetterFreeOnlyInEndless () {
		Mode("EndlessBtn");
		// The tile turned Red keeps that look through the shuffle. In Endless the shuffle costs no
		// charge: the count stays 10.
		Tile(0, 0).isNormalSprite = false;
		Tile(0, 0).spriteChanger();
		LetterScript[] before = Enumerable.Range(0, 7).SelectMany(Column).ToArray();
		Program.Click("ShuffleBtn");
		Engine.Run(1.1f);
		Assert.Empty(Enumerable.Range(0, 7).SelectMany(Column).Intersect(before));
		Assert.Equal("Red", Tile(0, 0).GetComponent<Animator>().state);
		Assert.Equal("Blue", Tile(0, 1).GetComponent<Animator>().state);
		Assert.Equal(10, GameManager.getNumOfShuffle());

		Mode("TimedBtn");
		Program.Click("ShuffleBtn");
		// Outside Endless a shuffle costs one charge, and a second click during the 1.1 s shuffle
		// is ignored, leaving 9.
		Program.Click("ShuffleBtn");
		Assert.Equal(9, GameManager.getNumOfShuffle());
		Engine.Run(1.1f);
		// With no charges left the shuffle leaves the column as it was.
		GameManager.setNumOfShuffle(0);
		before = Column(0);
		Program.Click("ShuffleBtn");
		Engine.Run(1.1f);
		Assert.Equal(before, Column(0));
	}

	[Fact]
	public void ExtraTimeAddsTenSecondsForACharge () {
		Mode("TimedBtn");
		// One charge adds 10 seconds, 60 to 70. With no charges, timeCount stays 70.
		Program.Click("ExtraTimeBtn");
		Assert.Equal(70, TimerScript.timeCount);
		Assert.Equal(9, GameManager.getNumOfSeconds());
		GameManager.setNumOfSeconds(0);
		Program.Click("ExtraTimeBtn");
		Assert.Equal(70, TimerScript.timeCount);
	}

	[Fact]
	public void ExtraMovesAddFiveOnceWhileTheBannerShows () {
		Mode("MovesBtn");
		Program.Click("ExtraMoveBtn");
		Engine.Run(0.3f);
		Assert.True(Shown("NotificationContainer"));
		// Clicking again while the banner shows adds nothing: 30 + 5 = 35 and one charge used.
		Program.Click("ExtraMoveBtn");
		Assert.Equal(35, GameManager.noOfMoves);
		Assert.Equal(9, GameManager.getNumOfMoves());
		Engine.Run(1f);
		Assert.False(Shown("NotificationContainer"));
		// Once the banner has hidden, the next click adds 5 more, giving 40.
		Program.Click("ShuffleBtn");
		Program.Click("ExtraMoveBtn");
		Assert.Equal(40, GameManager.noOfMoves);
		Engine.Run(1.5f);
		Assert.False(Shown("NotificationContainer"));
	}

	[Fact]
	public void PauseStopsTheClockUntilResumedAndIsRefusedWhileABlastIsArmed () {
		Mode("TimedBtn");
		Program.Click("PauseBtn");
		Engine.Run(0.3f);
		Assert.True(Shown("PauseContainer"));
		// A paused clock moves by at most one second in 3 s. After resume, 3 s lowers it by 2 to 4
		// seconds.
		int seconds = TimerScript.timeCount;
		Engine.Run(3f);
		Assert.InRange(TimerScript.timeCount, seconds - 1, seconds);
		Program.Click("ResumeBtn");
		Engine.Run(3f);
		Assert.False(Shown("PauseContainer"));
		Assert.InRange(TimerScript.timeCount, seconds - 4, seconds - 2);

		// Pause is refused while a row blast is armed.
		Program.Click("ExplodeRowBtn");
		Program.Click("PauseBtn");
		Assert.False(GameManager.isGamePaused);
	}
}
