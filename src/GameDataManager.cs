/*
 * Thin static wrappers that read and write saved integers by key through PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// The game's saved data.
/// </summary>
public static class GameDataManager
{
	public static int PlayerPrefsGetInt(string key, int defaultValue)
	{
		// A key that was never set yields defaultValue.
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void PlayerPrefsSetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}
}
