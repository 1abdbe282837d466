/*
 * Quest condition true while the saved active quest id and days played both lie within their
 * inclusive ranges.
 */
using UnityEngine;

public class RequireQuestRange : QuestCondition
{
	public int showFromQuestId;
	public int showUntilQuestId;
	public int startDay;
	public int endDay;
	
	public  RequireQuestRange(){}

	public override bool IsFulfilled()
	{
		int quest = PlayerPrefs.GetInt("activeQuest");
		int day = PlayerPrefs.GetInt("daysPlayed");
		return quest >= showFromQuestId && quest <= showUntilQuestId && day >= startDay && day <= endDay;
	}
}
