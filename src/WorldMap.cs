/*
 * World map level: rotates the globe by finger drags, builds the continent houses, and on the
 * first start of each calendar day counts a played day, queues random animals and spawns coins.
 * Init runs only after both Start and the movie's ready call, in either order, via the two flags
 * checked in Update. Queued animals spawn from inactive templates in Update, and species not yet
 * bought turn into translucent shop animals that open the in-app shop.
 */
using System;
using System.Collections.Generic;
using NewsSystem;
using UnityEngine;
using Scaleform;

public class WorldMap : DebugUILevel
{
	public static bool showStartPopup;
	public Transform globe;
	public MusicTheme music;
	public float rotationSensitivity = 0.1f; 
	public GameObject arrowPrefab;
	public Transform collectibleContainer;
	public ClickableCoin moneyPrefab;
	public ClickableCoin xpPrefab;
	public int maxCollectibles;
	private float lerpTime;

	private WorldBuilding[] buildings;
	private WorldBuilding currentBuilding;
	private Transform arrow;
	private List<WorldAnimal> animals;
	private bool wantsToInit;
	private bool startComplete;
	/// <summary>
	/// Species waiting to walk onto the map.
	/// </summary>
	private static readonly List<AnimalType> animalQueue = new List<AnimalType>();

	protected override void Start()
	{
		base.Start();
		buildings = globe.GetComponentsInChildren<WorldBuilding>();
		currentBuilding = Array.Find(buildings, b => b.continent == HospitalMovie.VisitedContinent);
		animals = new List<WorldAnimal>();
		// Removing before adding keeps the static handler from being subscribed twice when the
		// scene loads again.
		NewsGUI.OnButtonClicked -= OnButtonClicked;
		NewsGUI.OnButtonClicked += OnButtonClicked;
		// Instance handler, removed again in OnDestroy.
		NewsGUI.OnVisibilityChanged += OnChangeNewsUi;
		startComplete = true;
	}

	protected override void OnSwfReady()
	{
		base.OnSwfReady();
		wantsToInit = true;
	}



	private static void OnButtonClicked(NewsGUI.ButtonName _buttonName)
	{
		AchievementManager.Count("ClickedButton_" + _buttonName);
	}

	/// <summary>
	/// Checks if an notification should be shown if an animal is ill but not buyed yet.
	/// </summary>
	/// <param name="_type">The animal type.</param>
	private void CheckInApp(AnimalType _type)
	{
		// Lions, a bought species or a bought All need no shop hint.
		if (_type == AnimalType.Lion || PlayerPrefs.GetInt("inapp_" + _type) == 1 || PlayerPrefs.GetInt("inapp_" + AnimalType.All) == 1)
			return;
		foreach (WorldAnimal animal in animals.FindAll(a => a.animalType == _type))
		{
			animal.isShopAnimal = true;
			// SetAlpha is private in WorldAnimal and is reached by SendMessage; it sets every
			// child renderer to half opacity.
			animal.SendMessage("SetAlpha", 0.5f);
		}
		InAppShop.OpenShop();
	}

	private void OnDestroy()
	{
		NewsGUI.OnVisibilityChanged -= OnChangeNewsUi;
	}

	public void OnChangeNewsUi(bool _newsVisible)
	{
		HospitalMovie.instance.OnNewsSystemVisible(_newsVisible);
		FindObjectOfType<QuestHandler>().SetUiVisible(!_newsVisible);
	}

	public void Init()
	{
		foreach (WorldBuilding building in buildings)
			building.Init();
		music.FadeIn();
		HospitalMovie.instance.InitWorldMap();
		HospitalMovie.instance.ShowStartPopup(showStartPopup);
		FindObjectOfType<QuestHandler>().SetUiVisible(true);
		// Day number from DateTime ticks; any value different from the stored one starts a day, so
		// setting the clock back also starts one.
		int today = (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay);
		if (PlayerPrefs.GetInt("lastDayStarted") != today)
		{
			PlayerPrefs.SetInt("lastDayStarted", today);
			StartDay(EventDay.NormalDay);
		}
		ShowArrow();
	}

	private void StartDay(EventDay _eventDay)
	{
		PlayerPrefs.SetInt("daysPlayed", PlayerPrefs.GetInt("daysPlayed") + 1);
		Debug.Log("Day " + PlayerPrefs.GetInt("daysPlayed") + ": " + _eventDay);
		CreateRandomAnimals();
		AddCollectibles(3, 2);
	}

	private void AddCollectibles(int _money, int _xp)
	{
		List<Transform> spawns = new List<Transform>();
		foreach (WorldBuilding building in buildings)
			spawns.AddRange(building.spawnPositions);
		// Stops early once maxCollectibles children exist; with 3 money and 2 xp, indices 0 to 2
		// spawn money and 3 to 4 xp.
		for (int i = 0; i < _money + _xp && collectibleContainer.childCount < maxCollectibles; i++)
			AddCoin(ref spawns, i < _money ? CoinType.Money : CoinType.XP, i < _money ? moneyPrefab : xpPrefab);
	}


	/// <summary>
	/// Adds X random to a Spawn Positions List depending on CoinType.
	/// </summary>
	/// <param name="_spawns">The spawns.</param>
	/// <param name="_type">The type.</param>
	/// <param name="_prefab">The prefab.</param>
	private void AddCoin(ref List<Transform> _spawns, CoinType _type, ClickableCoin _prefab)
	{
		if (_spawns.Count == 0)
			return;
		Transform spawn = _spawns[UnityEngine.Random.Range(0, _spawns.Count)];
		// Removing the chosen spawn keeps two coins off one position; once all are used, further
		// coins are skipped.
		_spawns.Remove(spawn);
		ClickableCoin coin = Instantiate(_prefab, spawn.position, Quaternion.identity);
		coin.type = _type;
		coin.transform.SetParent(collectibleContainer);
	}

	/// <summary>
	/// Creates the random animals.
	/// </summary>
	public static void CreateRandomAnimals()
	{
		// One to three animals, since the int Random.Range excludes its maximum; species range
		// from Lion to the one before COUNT.
		for (int i = UnityEngine.Random.Range(1, 4); i > 0; i--)
			animalQueue.Add((AnimalType)UnityEngine.Random.Range((int)AnimalType.Lion, (int)AnimalType.COUNT));
	}

	private void AddAnimalsFromQueue()
	{
		foreach (AnimalType type in animalQueue)
		{
			WorldBuilding building = buildings[UnityEngine.Random.Range(0, buildings.Length)];
			Transform spawn = building.spawnPositions[UnityEngine.Random.Range(0, building.spawnPositions.Length)];
			// Templates are inactive children of this object whose AnimalTypeConnection matches
			// the species.
			WorldAnimal template = Array.Find(GetComponentsInChildren<WorldAnimal>(true), a => !a.gameObject.activeSelf && a.GetComponent<AnimalTypeConnection>().animalType == type);
			animals.Add(Instantiate(template, spawn.position, Quaternion.identity));
			CheckInApp(type);
		}
		// Clearing after the loop empties the static queue, so each queued species spawns once.
		animalQueue.Clear();
	}

	public void RemoveAnimal(WorldAnimal _animal)
	{
		animals.Remove(_animal);
	}

	private void ShowArrow()
	{
		// The arrow sits above the last visited continent's house, at its collider height.
		arrow = Instantiate(arrowPrefab, currentBuilding.transform.position + Vector3.up * currentBuilding.houseColl.size.y, Quaternion.identity).transform;
		arrow.SetParent(currentBuilding.transform);
	}
	
	public void OnWorldBuildingClicked()
	{	
		music.FadeOut();
		OnLeaveLevel();
		Application.LoadLevel(LevelType.SideView.ToString());
	}

	private void Update()
	{
		if (wantsToInit && startComplete)
		{
			wantsToInit = false;
			Init();
		}
		AddAnimalsFromQueue();
	}

	public void OnFingerMove(int _fingerIndex, Vector2 _fingerPos, Vector2 _delta)
	{
		globe.Rotate(Vector3.up, _delta.x * rotationSensitivity);
	}
}
