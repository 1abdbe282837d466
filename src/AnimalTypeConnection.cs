/*
 * Marks a scene object with its species, used to pick animal templates.
 */
using UnityEngine;

public class AnimalTypeConnection : MonoBehaviour
{
	public AnimalType animalType;
}
