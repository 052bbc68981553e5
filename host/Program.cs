using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. Registers the scenes, loads HomeScene, then reads commands
/// from standard input, one a line, until quit or the end of input.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Register();
		Application.LoadLevel("HomeScene");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	static void Run (string[] words) {
		switch (words.Length == 0 ? "" : words[0]) {
			case "": break;
			case "click": Click(words[1]); break;
			case "drag": Drag(words.Skip(1).Select(cell => cell.Split(',').Select(int.Parse).ToArray()).ToArray()); break;
			case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
			case "load": Application.LoadLevel(words[1]); Engine.Frame(); break;
			case "show": Show(); break;
			case "inspect": Inspect(words[1]); break;
			default: Console.WriteLine("commands: click NAME, drag R,C R,C ..., wait SECONDS, load SCENE, show, inspect NAME, quit"); break;
		}
	}

	/// <summary>
	/// Clicks the named object (its OnClick), then runs a frame.
	/// </summary>
	public static void Click (string name) {
		GameObject target = GameObject.Find(name);
		if (target == null) {
			Console.WriteLine("no " + name);
			return;
		}
		target.SendMessage("OnClick");
		Engine.Frame();
	}

	/// <summary>
	/// Holds the mouse on a grid cell for two frames.
	/// </summary>
	public static void Press (int row, int col) {
		Input.mousePosition = GridManagerScript.instance.gridBoxArray[row, col].transform.position;
		Input.held = true;
		Engine.Run(2 * Engine.deltaTime);
	}

	/// <summary>
	/// Lets go, then runs half a second so that the tiles land.
	/// </summary>
	public static void Release () {
		Input.held = false;
		Engine.Run(0.5f);
	}

	/// <summary>
	/// Presses the first cell (row, col), moves through the others and releases. One cell is a tap.
	/// </summary>
	public static void Drag (params int[][] cells) {
		foreach (int[] cell in cells) Press(cell[0], cell[1]);
		Release();
	}

	/// <summary>
	/// The scene's name, the grid (a green tile in [ ], a red one marked *), the active labels and
	/// the popups that are shown.
	/// </summary>
	public static void Show () {
		Console.WriteLine("scene " + Application.loadedLevelName);
		if (GridManagerScript.instance) {
			for (int row = 0; row < GridManagerScript.instance.maxRow; row++) {
				string line = "";
				for (int col = 0; col < GridManagerScript.instance.maxCol; col++) {
					Transform tile = GridManagerScript.instance.gridBoxArray[row, col].transform.GetChild(0);
					string state = tile.GetComponent<Animator>().state;
					char letter = tile.GetComponent<LetterScript>().character;
					line += state == "Green" ? "[" + letter + "]" : " " + letter + (state == "Red" ? "*" : " ");
				}
				Console.WriteLine(line);
			}
		}
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>()) Console.WriteLine(label.gameObject.name + ": " + label.text);
		foreach (TweenPosition popup in UnityEngine.Object.FindObjectsOfType<TweenPosition>()) {
			if (popup.tweenFactor == 1f) Console.WriteLine("shown: " + popup.gameObject.name);
		}
		if (UIItemSlot.inHand != null) Console.WriteLine("in hand: " + UIItemSlot.inHand.name);
	}

	/// <summary>
	/// A named object's active state, position, scale, turn and children, and a RectTransform's
	/// anchored position or an Image's colour.
	/// </summary>
	public static void Inspect (string name) {
		GameObject target = Engine.objects.FirstOrDefault(g => g.name == name);
		if (target == null) {
			Console.WriteLine("no " + name);
			return;
		}
		Transform t = target.transform;
		Console.WriteLine(name + (target.activeSelf ? " active" : " inactive") + ", position " + t.position + ", scale " + t.localScale + ", rotation " + t.rotation.eulerAngles.z.ToString("F2"));
		Console.WriteLine("children: " + string.Join(", ", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject.name)));
		RectTransform rect = t as RectTransform;
		if (rect != null) Console.WriteLine("anchoredPosition " + rect.anchoredPosition);
		UnityEngine.UI.Image image = target.GetComponent<UnityEngine.UI.Image>();
		if (image != null) Console.WriteLine("color " + image.color);
	}
}
