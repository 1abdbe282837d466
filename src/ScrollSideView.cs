/*
 * Quest condition fulfilled once the main camera has moved scrollDistance from its position at
 * quest start.
 */
using UnityEngine;

public class ScrollSideView : QuestCondition
{
	public float scrollDistance;
	public ScrollSideView(){}

	private Vector3 startPosition;

	protected override void OnQuestStart()
	{
		startPosition = Camera.main.transform.position;
	}

	public override bool IsFulfilled()
	{
		return (Camera.main.transform.position - startPosition).magnitude >= scrollDistance;
	}
}
