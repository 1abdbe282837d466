using UnityEngine;

public class RequireLevel : QuestCondition
{
	/// <summary>
	/// Target level for this condition; how it is compared depends on requireExactLevel below.
	/// </summary>
	public int level;

	// if requireExactLevel is false, you complete the condition once the player hits the level score.
	// if it is true, you have to hit the exact level to complete it
	// So for example if you are at level 5 and the condtion wants you to reach level 7, setting requireExactLevel to true
	// will mean that you have to wait until your level changes from level 6 to 7. Setting it to false means that you complete the
	// condition right away as you already achived level 7 (or 8 and higher).
	public bool requireExactLevel;
	
	/// <summary>
	/// Parameterless constructor kept empty; as a MonoBehaviour, Unity creates this component
	/// itself.
	/// </summary>
	public RequireLevel(){}

	private int startLevel;

	protected override void OnQuestStart()
	{
		startLevel = PlayerPrefs.GetInt("level", 1);
	}

	public override bool IsFulfilled()
	{
		int current = PlayerPrefs.GetInt("level", 1);
		return requireExactLevel ? current == level && startLevel != level : current >= level;
	}
}
