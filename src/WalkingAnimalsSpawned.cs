using UnityEngine;

/// <summary>
/// This condition resolves once an animal walked to the entrance and spawned.
/// </summary>
public class WalkingAnimalsSpawned : QuestCondition
{
	/// <summary>
	/// Parameterless constructor kept empty; Unity creates this component itself.
	/// </summary>
	public WalkingAnimalsSpawned(){}

	public override bool IsFulfilled()
	{
		return AnimalData.animals.Exists(a => a.movementState == MovementState.WaitingAtEntrance);
	}
}
