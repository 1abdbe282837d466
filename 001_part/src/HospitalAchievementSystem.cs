using UnityEngine;

/// <summary>
/// Custom achievement system.
/// </summary>
public class HospitalAchievementSystem : AchievementSystem
{
	/// <summary>
	/// Parameterless constructor kept empty; as a MonoBehaviour, Unity creates this component
	/// itself.
	/// </summary>
	public HospitalAchievementSystem(){}

	private void Start()
	{
	}

	/// <summary>
	/// Override hooks used by AchievementSystem for rewards and the completed list.
	/// </summary>
	public override void SaveReward(int _reward)
	{
	}

	/// <summary>
	/// Receives completed achievements as an int array.
	/// </summary>
	public override void SetCompletedAchievements (int[] _completed)
	{
	}

	public override void UpdateAchievements()
	{
	}

	protected override void OnAchievementsUpdated()
	{
	}

	protected override void OnAchievementUnlocked(Achievement _a)
	{
	}

	private void AddAchievements()
	{
	}

	/// <summary>
	/// Adds a single achievement to the system.
	/// </summary>
	private void AddAchievement(Achievement _a)
	{
	}
}
