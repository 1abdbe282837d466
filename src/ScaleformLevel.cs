/*
 * Level base that reports a loaded level to achievements and the Flash movie, at Start if the
 * movie exists, otherwise when the movie sends OnSwfReady.
 */
using UnityEngine;
using Scaleform;

/// <summary>
/// Handles loading the corresponding SWF movie
/// </summary>
public class ScaleformLevel : Level
{
	public LevelType levelType;

	protected override void Start()
	{
		base.Start();
		if (HospitalMovie.instance != null)
			OnSwfReady();
	}

	protected virtual void OnSwfReady()
	{		
		AchievementManager.OnLevelLoaded();
		HospitalMovie.instance.OnLevelLoaded(levelType);
	}

	protected void OnLeaveLevel()
	{
		HospitalMovie.instance.OnLoadingLevel();
	}
}
