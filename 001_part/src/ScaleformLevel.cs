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
	}

	/// <summary>
	/// Subclasses that override this must call base so AchievementManager still learns the level
	/// loaded.
	/// </summary>
	protected virtual void OnSwfReady()
	{		
		AchievementManager.OnLevelLoaded();
	}

	protected void OnLeaveLevel()
	{
	}
}
