using System.Collections.Generic;
using NewsSystem;
using UnityEngine;
using Scaleform;

/// <summary>
/// World map level: globe rotation, buildings, walking animals and coin collectibles.
/// </summary>
public class WorldMap : DebugUILevel
{
	/// <summary>
	/// Static so it survives level reloads; controls the start popup.
	/// </summary>
	public static bool showStartPopup;
	public Transform globe;
	public MusicTheme music;
	/// <summary>
	/// Multiplier from finger movement to globe rotation; 0.1 turns a 10-pixel drag into 1 unit.
	/// </summary>
	public float rotationSensitivity = 0.1f; 
	public GameObject arrowPrefab;
	public Transform collectibleContainer;
	public ClickableCoin moneyPrefab;
	public ClickableCoin xpPrefab;
	/// <summary>
	/// Upper limit on collectibles placed on the map.
	/// </summary>
	public int maxCollectibles;
	private float lerpTime;

	private WorldBuilding[] buildings;
	private WorldBuilding currentBuilding;
	private Transform arrow;
	private List<WorldAnimal> animals;
	/// <summary>
	/// Flags that split setup between Start and the SWF becoming ready.
	/// </summary>
	private bool wantsToInit;
	private bool startComplete;

	protected override void Start()
	{
	}

	/// <summary>
	/// Runs once the Flash movie is loaded, so UI calls belong here rather than in Start.
	/// </summary>
	protected override void OnSwfReady()
	{
	}



	/// <summary>
	/// Static handler for news UI button clicks.
	/// </summary>
	private static void OnButtonClicked(NewsGUI.ButtonName _buttonName)
	{
	}

	/// <summary>
	/// Checks if an notification should be shown if an animal is ill but not buyed yet.
	/// </summary>
	/// <param name="_type">The animal type.</param>
	private void CheckInApp(AnimalType _type)
	{
	}

	public void OnChangeNewsUi(bool _newsVisible)
	{
	}

	public void Init()
	{
	}

	private void StartDay(EventDay _eventDay)
	{
	}

	/// <summary>
	/// Takes separate amounts of money and XP collectibles to spawn.
	/// </summary>
	private void AddCollectibles(int _money, int _xp)
	{
	}


	/// <summary>
	/// Adds X random to a Spawn Positions List depending on CoinType.
	/// </summary>
	/// <param name="_spawns">The spawns.</param>
	/// <param name="_type">The type.</param>
	/// <param name="_prefab">The prefab.</param>
	private void AddCoin(ref List<Transform> _spawns, CoinType _type, ClickableCoin _prefab)
	{
	}

	/// <summary>
	/// Creates the random animals.
	/// </summary>
	public static void CreateRandomAnimals()
	{
	}

	private void AddAnimalsFromQueue()
	{
	}

	/// <summary>
	/// Takes a single animal out of the world map's list.
	/// </summary>
	public void RemoveAnimal(WorldAnimal _animal)
	{
	}

	private void ShowArrow()
	{
	}
	
	public void OnWorldBuildingClicked()
	{	
	}

	private void Update()
	{
	}

	/// <summary>
	/// Public entry point for finger drags forwarded from WorldMapScrollHelper.
	/// </summary>
	public void OnFingerMove(int _fingerIndex, Vector2 _fingerPos, Vector2 _delta)
	{
	}
}
