using UnityEngine;

/// <summary>
/// Keeps the last waypoint target privately, so it is not exposed in the Inspector.
/// </summary>
public class SentToCorrectDoor : QuestCondition
{
	private WPData lastTarget;
	
	public SentToCorrectDoor(){}
}
