using UnityEngine;

/// <summary>
/// A QuestCondition cannot be added to a GameObject that has no Quest component.
/// </summary>
[RequireComponent(typeof(Quest))]
public class QuestCondition : MonoBehaviour
{
	public QuestCondition(){}

	/// <summary>
	/// Gets called when the Quest is executed.
	/// </summary>
	private void OnEnable()
	{
		OnQuestStart();
	}

	/// <summary>
	/// Takes the condition's starting point.
	/// </summary>
	protected virtual void OnQuestStart()
	{
	}

	public virtual bool IsFulfilled()
	{
		return true;
	}
}
