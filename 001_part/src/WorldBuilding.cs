using UnityEngine;
using Scaleform;

/// <summary>
/// A clickable building on the world map, stacked from base, floor and roof prefabs.
/// </summary>
public class WorldBuilding : MonoBehaviour
{
	public Continent continent;
	public BoxCollider houseColl;
	public Transform[] spawnPositions;
	public Transform roofPrefab;
	public Transform floorPrefab;
	public Transform basePrefab;
	/// <summary>
	/// Vertical spacing between stacked floors, in world units.
	/// </summary>
	public float floorHeight;
	/// <summary>
	/// Number of floors currently placed; not serialized.
	/// </summary>
	private int floorCount;

	private Transform roof;

	public void Init()
	{
	}

	public void OnUserClick()
	{
	}


}
