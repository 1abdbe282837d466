using System;

/// <summary>
/// Achievement for logging in during n days in a row.
/// </summary>
[Serializable]
public class DailyLogin : Achievement
{
	/// <summary>
	/// Counts logins on consecutive days; OnLogin is static to report each login.
	/// </summary>
	public DailyLogin(int _numDaysInARow, int _reward, int _milestone, string _iconClassName)
	{
	}

	public static void OnLogin()
	{
	}
}
