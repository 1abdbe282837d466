using UnityEngine;

/// <summary>
/// Base of every level's main component.
/// </summary>
public class Level : MonoBehaviour
{
	protected virtual void Start()
	{
	}
}
