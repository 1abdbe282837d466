using UnityEngine;

/// <summary>
/// An animal in a scene; its species comes from the AnimalTypeConnection on the same object.
/// </summary>
public class Animal : MonoBehaviour
{
	public AnimalType animalType;

	protected virtual void Awake()
	{
		animalType = GetComponent<AnimalTypeConnection>().animalType;
	}
}
