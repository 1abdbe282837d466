using UnityEngine;

/// <summary>
/// This Condition resolves once a given amount of animals is on the worldmap.
/// Note that animals will not walk to the world map when the player has not collected the Beginner's Luck achievement
/// yet.
/// </summary>
public class RequireNumAnimalsOnWorldMap : QuestCondition
{
	/// <summary>
	/// Number of animals that must be on the world map at once for the condition to resolve.
	/// </summary>
	public int numAnimals;
	
	/// <summary>
	/// Parameterless constructor kept empty; Unity creates this component itself.
	/// </summary>
	public RequireNumAnimalsOnWorldMap(){}

	public override bool IsFulfilled()
	{
		return FindObjectsOfType<WorldAnimal>().Length >= numAnimals;
	}
}
