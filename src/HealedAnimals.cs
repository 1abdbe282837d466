using System;

/// <summary>
/// Achievement for healing n animals of a certain species.
/// </summary>
[Serializable]
public class HealedAnimals : Achievement
{
	/// <summary>
	/// Counts healed animals of one species.
	/// </summary>
	public HealedAnimals(AnimalType _animalType, int _numHealed, int _reward, int _milestone, string _iconClassName) 
		: base(_numHealed, _reward, _milestone, _iconClassName, "achievement_healed_" + _animalType, "HealedAnimals_" + _animalType)
	{
	}
}
