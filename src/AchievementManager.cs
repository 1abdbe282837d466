using UnityEngine;

/// <summary>
/// Static access to the running achievement system.
/// </summary>
public static class AchievementManager
{
	public static AchievementSystem system;

	public static void OnLevelLoaded()
	{
		if (system != null)
			system.UpdateAchievements();
	}

	/// <summary>
	/// Adds one to a PlayerPrefs counter and updates the achievements.
	/// </summary>
	public static void Count(string _key)
	{
		PlayerPrefs.SetInt(_key, PlayerPrefs.GetInt(_key) + 1);
		OnLevelLoaded();
	}
}
