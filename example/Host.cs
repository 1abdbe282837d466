// The host's part, as the engine and the Flash player would play it: builds each scene in code,
// registers a loaded SWF with its ten arrays, and reads commands, one a line, from standard input.
using System;
using System.Linq;
using System.Reflection;
using Scaleform;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Main()
	{
		// Seeding with 1 makes AnimalData pick the same patient symptoms on every run, so a
		// command script replays identically.
		UnityEngine.Random.InitState(1);
		// Must be set before LoadLevel, because LoadLevel builds the new scene only through this
		// callback.
		Application.sceneBuilder = BuildScene;
		Application.LoadLevel(LevelType.WorldMap.ToString());
		string line;
		// Stops at end of input, or once a command has made the game call Application.Quit. The
		// quit flag is checked before each line is read.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>
	/// Runs one command: frames N, click X Y, drag X1 Y1 X2 Y2, flash METHOD ARGS..., online on|off, show NAME.
	/// </summary>
	public static void Run(string _line)
	{
		// Repeated spaces give no empty words. A blank line leaves words empty, so FirstOrDefault
		// gives null and no case runs.
		string[] words = _line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Each word after the command becomes a float, or 0 when it is not a number: "click 10 x"
		// gives 10 and 0.
		float[] numbers = words.Skip(1).Select(s => float.TryParse(s, out float f) ? f : 0).ToArray();
		switch (words.FirstOrDefault())
		{
			case "frames":
				// The count is compared as a float, so "frames 2.5" runs three frames (i = 0, 1,
				// 2).
				for (int i = 0; i < numbers[0]; i++)
					Frame();
				break;
			case "click":
				// Two frames at one point: the first sees the button go down, and the second sees
				// it held without a new press.
				Press(numbers[0], numbers[1], true);
				Press(numbers[0], numbers[1], false);
				break;
			case "drag":
				// Only two frames pass, so a finger reader such as FingerHelper.ReadFinger, called
				// every frame, sees the whole move at once. For example, "drag 100 100 300 100"
				// reports one delta of (200, 0) in the release frame.
				Press(numbers[0], numbers[1], true);
				Press(numbers[2], numbers[3], false);
				break;
			case "online":
				// Any word but "on" means offline. The extra frame gives behaviours a chance to
				// react to the change.
				Application.internetReachability = words[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				Frame();
				break;
			case "flash":
				// Overloads are told apart only by parameter count, and among equal counts the
				// first one reflection returns wins. When nothing matches, First throws.
				MethodInfo method = typeof(HospitalMovie).GetMethods().First(candidate => candidate.Name == words[1] && candidate.GetParameters().Length == words.Length - 2);
				// The words from the third on are converted one for one to the parameter types,
				// and the method runs on the current HospitalMovie.instance.
				method.Invoke(HospitalMovie.instance, method.GetParameters().Select((p, i) => Convert(words[i + 2], p.ParameterType)).ToArray());
				break;
			case "show":
				// Matches by name prefix, so "show Walking" lists every walking-animal prefab.
				// Destroyed objects have left GameObject.all and are not listed.
				foreach (GameObject g in GameObject.all.Where(g => g.name.StartsWith(words[1])))
				{
					// Objects without a Renderer print no texture offset or alpha.
					Material material = g.GetComponent<Renderer>()?.material;
					Console.WriteLine(g.name + " active=" + g.activeInHierarchy + " position=" + g.transform.position + " rotation=" + g.transform.eulerAngles
						+ (material != null ? " textureOffset=" + material.mainTextureOffset + " alpha=" + material.color.a : ""));
				}
				break;
		}
	}

	private static object Convert(string _arg, Type _type)
	{
		// An enum argument is given by member name, e.g. Lion for AnimalType. Enum.Parse throws on
		// an unknown name.
		if (_type.IsEnum)
			return Enum.Parse(_type, _arg);
		// An AnimalData parameter takes a patient id, and an id with no patient passes null.
		if (_type == typeof(AnimalData))
			return AnimalData.animals.Find(a => a.id == int.Parse(_arg));
		// Uses the invariant culture, so a decimal point is read the same way under any machine
		// locale.
		return System.Convert.ChangeType(_arg, _type, System.Globalization.CultureInfo.InvariantCulture);
	}

	private static void Press(float _x, float _y, bool _down)
	{
		// ScreenPointToRay uses these x,y directly as the ray's world x,y, so they are also the
		// world point a click hits.
		Input.mousePosition = new Vector3(_x, _y);
		Input.buttonDown = _down;
		Input.buttonHeld = true;
		Frame();
		// Both flags are cleared after each frame, so buttonDown lasts one frame and the button
		// reads as up from the frame after the release.
		Input.buttonDown = Input.buttonHeld = false;
	}

	/// <summary>
	/// The arrays handed to the registered movie, in SetArrayReferences' order.
	/// </summary>
	public static Value[] arrays;

	/// <summary>
	/// One frame; then a SWF loaded during it registers, as the Flash player does.
	/// </summary>
	private static void Frame()
	{
		// Each frame advances game time by 1/30 s, so "frames 30" is one second of game time.
		MonoBehaviour.RunFrame(1 / 30f);
		// A snapshot is taken because the loop empties ScaleformMovie.loaded. A movie loaded
		// during a frame is registered only after that frame.
		foreach (HospitalMovie movie in ScaleformMovie.loaded.ToArray())
		{
			ScaleformMovie.loaded.Remove(movie);
			// Registration comes first, then ten fresh arrays are handed over. The arrays field is
			// replaced each time, so it holds the arrays of the last registered movie.
			movie.OnRegisterSWFCallback(new Value());
			arrays = Enumerable.Range(0, 10).Select(i => new Value()).ToArray();
			movie.SetArrayReferences(arrays[0], arrays[1], arrays[2], arrays[3], arrays[4], arrays[5], arrays[6], arrays[7], arrays[8], arrays[9]);
		}
	}

	private static GameObject Make(string _name, Transform _parent, float _x, float _y, bool _active = true)
	{
		// The object joins GameObject.all active. Parenting comes before localPosition, so the
		// position counts from the parent: a spawn at -60 under a building at 200 sits at world x
		// 140.
		GameObject go = new GameObject(_name);
		go.transform.SetParent(_parent);
		go.transform.localPosition = new Vector3(_x, _y);
		// Objects made inactive serve as prefabs, and their behaviours get no Awake until a clone
		// is made or SetActive(true) is called.
		go.SetActive(_active);
		return go;
	}

	private static T Box<T>(GameObject _go, float _width, float _height) where T : Component, new()
	{
		// The collider is added before T, so T's Awake, which runs at once on an active object,
		// can already find it. The size's z plays no part in Physics.Raycast.
		_go.AddComponent<BoxCollider>().size = new Vector3(_width, _height, 1);
		return _go.AddComponent<T>();
	}

	/// <summary>
	/// What a scene file would hold; the level object stays inactive until all is set, then wakes.
	/// </summary>
	public static void BuildScene(string _name)
	{
		Make("Main Camera", null, 0, 0).AddComponent<Camera>();
		// Kept inactive so that no behaviour under it wakes while fields are still being filled.
		GameObject level = Make("Level", null, 0, 0, false);
		LevelType type = (LevelType)Enum.Parse(typeof(LevelType), _name);
		if (type == LevelType.WorldMap)
			BuildWorldMap(level);
		else
			level.AddComponent<ScaleformLevel>().levelType = type;
		// Each patient gets a 60 by 60 clickable box at x = 100 × id, y = 100, e.g. patient 2 at
		// (200, 100). Animal.Awake reads the AnimalTypeConnection added after it, which works
		// because the level is still inactive.
		if (type != LevelType.WorldMap)
			foreach (AnimalData patient in AnimalData.animals)
				Box<Animal>(Make("Patient" + patient.id, level.transform, 100 * patient.id, 100), 60, 60).gameObject.AddComponent<AnimalTypeConnection>().animalType = patient.animalType;
		// Waking the level calls Awake and OnEnable on its own behaviours first, then on its
		// children's in creation order.
		level.SetActive(true);
	}

	private static void BuildWorldMap(GameObject _level)
	{
		Transform t = _level.transform;
		WorldMap map = _level.AddComponent<WorldMap>();
		map.levelType = LevelType.WorldMap;
		map.globe = Make("Globe", t, 0, 0).transform;
		map.music = _level.AddComponent<MusicTheme>();
		map.music.music = new AudioClip { name = "theme" };
		map.music.maxVolume = 1;
		map.maxCollectibles = 6;
		map.collectibleContainer = Make("Coins", t, 0, 0).transform;
		map.moneyPrefab = Box<ClickableCoin>(Make("MoneyCoin", t, 0, 0, false), 20, 20);
		map.moneyPrefab.value = 100;
		map.xpPrefab = Box<ClickableCoin>(Make("XpCoin", t, 0, 0, false), 20, 20);
		map.xpPrefab.type = CoinType.XP;
		map.xpPrefab.value = 25;
		map.arrowPrefab = Make("Arrow", t, 0, 0, false);
		for (Continent c = 0; c < Continent.COUNT; c++)
		{
			// Buildings sit under the globe from x 200 in steps of 200: the first continent at
			// 200, the second at 400.
			GameObject b = Make("Building" + c, map.globe, 200 + 200 * (int)c, 100);
			WorldBuilding building = b.AddComponent<WorldBuilding>();
			building.continent = c;
			building.floorHeight = 20;
			building.houseColl = b.AddComponent<BoxCollider>();
			building.houseColl.size = new Vector3(60, 0, 1);
			building.spawnPositions = new[] { -60, 60 }.Select(x => Make("Spawn", b.transform, x, -40).transform).ToArray();
			building.basePrefab = Make("Base", t, 0, 0, false).transform;
			building.floorPrefab = Make("Floor", t, 0, 0, false).transform;
			building.roofPrefab = Make("Roof", t, 0, 0, false).transform;
		}
		// One inactive walking-animal prefab is made per AnimalType, from Lion up to but not
		// including COUNT.
		for (AnimalType a = AnimalType.Lion; a < AnimalType.COUNT; a++)
		{
			WorldAnimal animal = Box<WorldAnimal>(Make("Walking" + a, t, 0, 0, false), 30, 30);
			animal.gameObject.AddComponent<AnimalTypeConnection>().animalType = a;
			animal.gameObject.AddComponent<Animation>();
			animal.gameObject.AddComponent<Renderer>();
			animal.selectSound = new AudioClip { name = "select_" + a };
		}
		QuestHandler quests = _level.AddComponent<QuestHandler>();
		quests.questContainer = Make("Quests", t, 0, 0).transform;
		quests.hintContainer = Make("Hints", t, 0, 0).transform;
		// The quests and hints fields are private, so they are filled by reflection, as a scene
		// load would fill them.
		Set(quests, "quests", new[] {
			MakeQuest(quests.questContainer, 0).AddComponent<WalkingAnimalSelected>().GetComponent<Quest>(),
			MakeQuest(quests.questContainer, 1).AddComponent<RewardsCollected>().GetComponent<Quest>(),
			MakeQuest(quests.questContainer, 2).AddComponent<RequireLevel>().GetComponent<Quest>() });
		// GetChild(2) is the third object made under the container, which is the quest with id 2.
		quests.questContainer.GetChild(2).GetComponent<RequireLevel>().level = 2;
		RequireQuestRange range = MakeQuest(quests.hintContainer, 100).AddComponent<RequireQuestRange>();
		range.showUntilQuestId = 100;
		range.endDay = 100;
		Set(quests, "hints", new[] { range.GetComponent<Quest>() });
		_level.AddComponent<WorldMapScrollHelper>();
		_level.AddComponent<ScaleformClickRayCast>();
		_level.AddComponent<HospitalAchievementSystem>();
		_level.AddComponent<InAppShop>();
		_level.AddComponent<SWFLoader>();
		GameObject sign = Make("Sign", t, 700, 300);
		sign.transform.eulerAngles = new Vector3(0, 0, 30);
		sign.AddComponent<Billboard>();
		TileAni clouds = Make("Clouds", t, 400, 400).AddComponent<TileAni>();
		clouds.gameObject.AddComponent<Renderer>();
		clouds.speed = 0.5f;
		clouds.tiles = 4;
	}

	private static GameObject MakeQuest(Transform _container, int _id)
	{
		GameObject go = Make("Quest" + _id, _container, 0, 0);
		go.AddComponent<Quest>().id = _id;
		return go;
	}

	/// <summary>
	/// Sets a serialized private field, as loading a scene does.
	/// </summary>
	private static void Set(object _target, string _field, object _value)
	{
		// Only fields declared on the target's own runtime type are found. A wrong name gives a
		// null FieldInfo, and SetValue then throws a NullReferenceException.
		_target.GetType().GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_target, _value);
	}
}
