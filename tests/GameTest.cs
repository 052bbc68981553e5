using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts clean (stored settings, GameManager's statics, the engine) and builds its scenes
/// through the host, as the program does. What the game prints is kept in output.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter output = new StringWriter();

	protected GameTest () {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		GameManager.score = 0;
		GameManager.noOfMoves = 30;
		GameManager.wordCounter = 0;
		GameManager.isGameOver = GameManager.isGamePaused = GameManager.isAnyPopupDiaply = false;
		GameManager.isMusicObjectCreated = GameManager.isGameCenterObjectCreated = false;
		UIItemSlot.inHand = null;
		Engine.Reset();
		Scenes.Register();
	}

	protected static void Load (string scene) {
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	/// <summary>
	/// HomeScene, then the mode's button and the scene load.
	/// </summary>
	protected static GridManagerScript Mode (string button) {
		Load("HomeScene");
		Program.Click(button);
		Engine.Run(0.6f);
		return GridManagerScript.instance;
	}

	protected static LetterScript Tile (int row, int col) {
		return GridManagerScript.instance.gridBoxArray[row, col].transform.GetChild(0).GetComponent<LetterScript>();
	}

	protected static LetterScript[] Column (int col) {
		return Enumerable.Range(0, GridManagerScript.instance.maxRow).Select(row => Tile(row, col)).ToArray();
	}

	/// <summary>
	/// Writes the letters from (row, col) on, a step of (rowStep, colStep) apart, and gives the path.
	/// </summary>
	protected static int[][] Word (string letters, int row, int col, int rowStep = 0, int colStep = 1) {
		int[][] path = letters.Select((letter, i) => new[] { row + i * rowStep, col + i * colStep }).ToArray();
		for (int i = 0; i < path.Length; i++) Tile(path[i][0], path[i][1]).character = letters[i];
		return path;
	}

	protected static string Label (string name) {
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	protected static bool Shown (string name) {
		return GameObject.Find(name).GetComponent<TweenPosition>().tweenFactor == 1f;
	}

	protected static int PowerUps () {
		return GameManager.getNumOfRowExplode() + GameManager.getNumOfColExplode() + GameManager.getNumOfShuffle();
	}

	protected int Count (string text) {
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}
}
