/*
 * Quest condition fulfilled once the saved rewards counter rises above its value at quest start.
 */
using UnityEngine;

public class RewardsCollected : QuestCondition
{
	public RewardsCollected(){}

	private int startCount;

	protected override void OnQuestStart()
	{
		startCount = PlayerPrefs.GetInt("RewardsCollected");
	}

	public override bool IsFulfilled()
	{
		return PlayerPrefs.GetInt("RewardsCollected") > startCount;
	}
}
