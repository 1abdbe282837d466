/*
 * Builds a continent's house on the world map from a base, one floor per owned floor and a roof,
 * and sizes its collider to match. Clicking it saves the continent and loads the side view.
 */
using UnityEngine;
using Scaleform;

public class WorldBuilding : MonoBehaviour
{
	public Continent continent;
	public BoxCollider houseColl;
	public Transform[] spawnPositions;
	public Transform roofPrefab;
	public Transform floorPrefab;
	public Transform basePrefab;
	public float floorHeight;
	private int floorCount;

	private Transform roof;

	public void Init()
	{
		floorCount = HospitalMovie.OwnedFloors(continent).Count;
		Stack(basePrefab, 0);
		for (int i = 1; i <= floorCount; i++)
			Stack(floorPrefab, i);
		roof = Stack(roofPrefab, floorCount + 1);
		// Height covers base, floors and roof: with 2 floors and floorHeight 3 the collider is 12
		// high, centred at 6.
		houseColl.size = new Vector3(houseColl.size.x, floorHeight * (floorCount + 2), houseColl.size.z);
		houseColl.center = new Vector3(houseColl.center.x, houseColl.size.y / 2, houseColl.center.z);
	}

	/// <summary>
	/// Places a piece of the building at the given storey.
	/// </summary>
	private Transform Stack(Transform _prefab, int _storey)
	{
		Transform piece = Instantiate(_prefab, transform.position + Vector3.up * floorHeight * _storey, Quaternion.identity);
		piece.SetParent(transform);
		return piece;
	}

	public void OnUserClick()
	{
		PlayerPrefs.SetInt("continent", (int)continent);
		FindObjectOfType<WorldMap>().OnWorldBuildingClicked();
	}


}
