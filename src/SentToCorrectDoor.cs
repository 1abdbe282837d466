using UnityEngine;

/// <summary>
/// Keeps the last waypoint target privately, so it is not exposed in the Inspector.
/// </summary>
public class SentToCorrectDoor : QuestCondition
{
	private WPData lastTarget;
	
	public SentToCorrectDoor(){}

	protected override void OnQuestStart()
	{
		lastTarget = CorrectTarget();
	}

	public override bool IsFulfilled()
	{
		WPData target = CorrectTarget();
		return target != null && target != lastTarget;
	}

	/// <summary>
	/// The target of the last patient that is sent to a door of the floor it needs.
	/// </summary>
	private static WPData CorrectTarget()
	{
		WPData target = null;
		foreach (AnimalData ad in AnimalData.animals)
			if (ad.target != null && ad.target.floorType == ad.floorType)
				target = ad.target;
		return target;
	}
}
