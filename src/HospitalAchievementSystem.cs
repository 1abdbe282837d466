/*
 * Hospital achievement list kept in PlayerPrefs. Start registers this as the manager's system,
 * adds the fixed list so each id equals its index, restores completed ids from a comma-separated
 * string, then records the daily login. Rewards go to saved money, and unlocks and updates are
 * forwarded to the Flash movie when one is registered.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Custom achievement system.
/// </summary>
public class HospitalAchievementSystem : AchievementSystem
{
	public HospitalAchievementSystem(){}

	private void Start()
	{
		AchievementManager.system = this;
		AddAchievements();
		// An empty saved string yields no ids; ids index the list, so this must run after
		// AddAchievements.
		SetCompletedAchievements(PlayerPrefs.GetString("completedAchievements").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
		DailyLogin.OnLogin();
	}

	public override void SaveReward(int _reward)
	{
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + _reward);
	}

	public override void SetCompletedAchievements (int[] _completed)
	{
		foreach (int id in _completed)
			achievements[id].completed = true;
	}

	public override void UpdateAchievements()
	{
		base.UpdateAchievements();
		// Saves completed ids, e.g. "0,4", in the format Start reads back.
		PlayerPrefs.SetString("completedAchievements", string.Join(",", achievements.Where(a => a.completed).Select(a => a.id)));
	}

	protected override void OnAchievementsUpdated()
	{
		if (HospitalMovie.instance != null)
			HospitalMovie.instance.UpdateAchievementData();
	}

	protected override void OnAchievementUnlocked(Achievement _a)
	{
		if (HospitalMovie.instance != null)
			HospitalMovie.instance.ShowAchievementUpFlyIn(_a.iconClassName, _a.reward, 0, _a.locaId, _a.locaId + "_descr");
	}

	private void AddAchievements()
	{
		AddAchievement(new BuyFloors(1, 50, 1, "icon_floors"));
		AddAchievement(new BuyDeco(3, 50, 3, "icon_deco"));
		AddAchievement(new BuyDeco(1, 20, 1, "icon_plants", new[] { DecoItem.deco_africa_aloe, DecoItem.deco_africa_cactus, DecoItem.deco_africa_palmtree }, "plants"));
		AddAchievement(new ClickedButton(NewsGUI.ButtonName.Facebook, 20, 1, "icon_facebook"));
		AddAchievement(new DailyLogin(3, 100, 3, "icon_login"));
		AddAchievement(new HealedAnimals(AnimalType.All, 1, 50, 1, "icon_healed"));
		AddAchievement(new HealedAnimals(AnimalType.Lion, 3, 100, 3, "icon_lion"));
		AddAchievement(new MinigameCount(1, 20, 1, "icon_minigame", new[] { StrokeGameAni.TreatmentInjection, StrokeGameAni.TreatmentEcg }, "treatment"));
	}

	private void AddAchievement(Achievement _a)
	{
		// The id is the list position, so reordering the adds changes which saved ids map to which
		// achievement.
		_a.id = achievements.Count;
		achievements.Add(_a);
	}
}
