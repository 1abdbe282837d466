/*
 * Achievement for consecutive login days. OnLogin updates the saved streak from the stored last
 * login day, then asks the achievement manager to check again.
 */
using System;
using UnityEngine;

/// <summary>
/// Achievement for logging in during n days in a row.
/// </summary>
[Serializable]
public class DailyLogin : Achievement
{
	public DailyLogin(int _numDaysInARow, int _reward, int _milestone, string _iconClassName)
		: base(_numDaysInARow, _reward, _milestone, _iconClassName, "achievement_dailylogin", "DailyLogin")
	{
	}

	public static void OnLogin()
	{
		int today = (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay);
		int lastDay = PlayerPrefs.GetInt("lastLoginDay");
		int streak = PlayerPrefs.GetInt("DailyLogin");
		// The same day keeps the streak, the next day adds one, and any gap resets it to 1; e.g.
		// last day 100 and today 101 turn a streak of 2 into 3.
		PlayerPrefs.SetInt("DailyLogin", today == lastDay ? streak : today == lastDay + 1 ? streak + 1 : 1);
		PlayerPrefs.SetInt("lastLoginDay", today);
		AchievementManager.OnLevelLoaded();
	}
}
