using UnityEngine;

/// <summary>
/// This condition resolves once an animal has been clicked. You can do so by calling WalkingAnimalSelected.OnAnimalClicked()
/// in your code.
/// </summary>
/// Example: EmergencyButton.cs
public class WalkingAnimalSelected : QuestCondition
{
	/// <summary>
	/// Per-instance completion flag, while OnAnimalClicked is static and takes no instance.
	/// </summary>
	private bool completed;
	
	public WalkingAnimalSelected(){}
	
	/// <summary>
	/// Static so any script can report a click without holding a reference to the condition.
	/// </summary>
	public static void OnAnimalClicked()
	{
		foreach (WalkingAnimalSelected condition in FindObjectsOfType<WalkingAnimalSelected>())
			condition.completed = true;
	}

	protected override void OnQuestStart()
	{
		completed = false;
	}

	public override bool IsFulfilled()
	{
		return completed;
	}
}
