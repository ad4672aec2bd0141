using UnityEngine;

public class DataController
{
	private const string levelKey = "level";
	private const string settingsCallKey = "settingsCall";

	// The highest level unlocked; 1 when nothing is saved.
	public static int loadData ()
	{
		return PlayerPrefs.GetInt (levelKey, 1);
	}

	public static void saveData (int level)
	{
		PlayerPrefs.SetInt (levelKey, level);
		PlayerPrefs.Save ();
	}

	// Wipes what the player has saved.
	public static void resetData ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.Save ();
	}

	// The scene that Back returns to from the options or the level select.
	public static void saveSettingsCall (int scene)
	{
		PlayerPrefs.SetInt (settingsCallKey, scene);
		PlayerPrefs.Save ();
	}

	public static int loadSettingsCall ()
	{
		return PlayerPrefs.GetInt (settingsCallKey, GameController.Scene_MainMenu);
	}
}
