/*
 * UpdateAchievements walks the list and, for each achievement not yet completed whose summed
 * counters reach its target, marks it completed, saves its reward and reports the unlock.
 * Subclasses are then told that the pass ended.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the achievements and unlocks those whose progress reached the target.
/// </summary>
public abstract class AchievementSystem : MonoBehaviour
{
	public List<Achievement> achievements = new List<Achievement>();

	public virtual void UpdateAchievements()
	{
		foreach (Achievement a in achievements)
		{
			if (a.completed || a.Progress < a.target)
				continue;
			// Marked before the reward is saved, so later passes skip it and the reward is paid
			// once.
			a.completed = true;
			SaveReward(a.reward);
			OnAchievementUnlocked(a);
		}
		OnAchievementsUpdated();
	}

	public abstract void SaveReward(int _reward);
	public abstract void SetCompletedAchievements(int[] _completed);
	protected abstract void OnAchievementsUpdated();
	protected abstract void OnAchievementUnlocked(Achievement _a);
}
