/*
 * Passes each call straight through to Unity's PlayerPrefs, giving the game one static place to
 * read, write, save and clear stored values.
 */
using UnityEngine;

namespace com.elroria.puzzlerone.common.preferences
{
	/// <summary>
	/// The game's stored settings and ids, kept in the player preferences.
	/// </summary>
	public static class Preferences
	{
		public static bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(key);
		}

		/// <summary>
		/// Returns defaultValue when no value is stored under the key.
		/// </summary>
		public static int GetInt(string key, int defaultValue)
		{
			return PlayerPrefs.GetInt(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		public static string GetString(string key, string defaultValue)
		{
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public static void SetString(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		public static void Save()
		{
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Removes every stored key, so later reads fall back to their defaults.
		/// </summary>
		public static void DeleteAll()
		{
			PlayerPrefs.DeleteAll();
		}
	}
}
