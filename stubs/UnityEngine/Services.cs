// Engine stand-in (not the engine): stored settings, resources, logs, sound, animation, text,
// colliders and the leaderboard service. There is no sound device or renderer: a sound prints
// "sound NAME", an Animator keeps its state's name, and Social keeps each board's best score in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Kept in a key=value file in the user's local application data folder, so a restart keeps the
	/// records, as on a device.
	/// </summary>
	public static class PlayerPrefs {
		static readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WordGame", "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values() {
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						int split = line.IndexOf('=');
						values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
			}
			return values;
		}

		public static int GetInt(string key) {
			int value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Values()[key] = value;
			Save();
		}

		public static void DeleteAll() {
			Values().Clear();
			Save();
		}

		static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>
	/// Reads Resources/NAME.txt beside the build.
	/// </summary>
	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance) {
			return new TextAsset { name = path, text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }

		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	/// <summary>
	/// Stand-in of the sign-in and leaderboard service.
	/// </summary>
	public static class Social {
		internal static SortedDictionary<string, long> boards = new SortedDictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback) {
			long best;
			if (!boards.TryGetValue(board, out best) || score > best) boards[board] = score;
			Console.WriteLine("leaderboard " + board + " got " + score);
			callback(true);
		}

		public static void ShowLeaderboardUI() {
			foreach (KeyValuePair<string, long> board in boards) Console.WriteLine("leaderboard " + board.Key + ": " + board.Value);
		}
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void PlayDelayed(float delay) {
			isPlaying = true;
			PlayClipAtPoint(clip, Vector3.zero);
		}

		public void Stop() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class Animator : Component {
		public string state;

		public void Play(string stateName) { state = stateName; }
	}

	public class TextMesh : Component {
		public string text;
	}

	public class CircleCollider2D : Component {
		public float radius = 0.5f;
	}

	public class Rigidbody2D : Component {
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute(string menuName) { }
	}
}

namespace UnityEngine.UI {

	public class Image : Component {
		public Color color = Color.white;
	}
}
