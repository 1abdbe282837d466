using UnityEngine;

public class ScrollSideView : QuestCondition
{
	/// <summary>
	/// Distance the side view must be scrolled; a float, in the units the scroll code uses.
	/// </summary>
	public float scrollDistance;
	public ScrollSideView(){}
}
