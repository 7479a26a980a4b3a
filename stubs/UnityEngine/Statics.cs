// Stand-in for the Unity engine's screen, input, GUI, stored settings, random numbers and layers.
// Not Unity; only what the game's scripts call, with the mouse set by the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
	}

	// The host sets the mouse; the left button's down and up last the one frame they happen in.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool leftButtonDown;
		public static bool leftButtonUp;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && leftButtonDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && leftButtonUp;
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	// GUI's y runs down from the top of the screen; a button is pressed when the left button is
	// released over it.
	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			float x = Input.mousePosition.x;
			float y = Screen.height - Input.mousePosition.y;
			return Input.leftButtonUp && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	// Ints kept in a file beside the program, written by Save.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int split = line.LastIndexOf('=');
						values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}

		public static void DeleteAll()
		{
			Values().Clear();
			Save();
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// The top value is left out.
		public static int Range(int min, int max)
		{
			return min < max ? generator.Next(min, max) : min;
		}

		// The top value is included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (generator.Next(16777217) / 16777216f);
		}
	}

	public static class LayerMask
	{
		// Unity's built-in layers and the project's user layer.
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "powerUps" };

		public static int NameToLayer(string layerName)
		{
			return Array.IndexOf(layers, layerName);
		}
	}
}
