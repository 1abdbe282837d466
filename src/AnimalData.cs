using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A patient of the hospital.
/// </summary>
public class AnimalData
{
	/// <summary>
	/// All patients of the hospital.
	/// </summary>
	public static readonly List<AnimalData> animals = new List<AnimalData>();

	public int id;
	public AnimalType animalType;
	public StatusIcon statusIcon;
	public FloorType floorType;
	public MovementState movementState;
	public List<TreatmentItem> items;
	public WPData target;

	/// <summary>
	/// A new patient with a random symptom, waiting at the entrance for the examination.
	/// </summary>
	public AnimalData(AnimalType _animalType)
	{
		id = animals.Count + 1;
		animalType = _animalType;
		statusIcon = (StatusIcon)Random.Range((int)StatusIcon.symptom_itchiness, (int)StatusIcon.symptom_pain + 1);
		floorType = FloorType.Examination;
		movementState = MovementState.WaitingAtEntrance;
		items = new List<TreatmentItem> { TreatmentItem.item_stethoscope, TreatmentItem.item_magnifier, TreatmentItem.item_otoscope };
		animals.Add(this);
	}
}
