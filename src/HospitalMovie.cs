using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Scaleform;
using NewsSystem;

/// <summary>
/// C# side of the Scaleform hospital movie; methods here are called from Flash.
/// </summary>
public class HospitalMovie : ScaleformMovie
{
	/// <summary>
	/// The registered movie; null until Flash registered it and after DestroySwf.
	/// </summary>
	public static HospitalMovie instance;

	/// <summary>
	/// The floors a continent's building can have, in the order of their prices.
	/// </summary>
	private static readonly FloorType[] roomFloors = { FloorType.Examination, FloorType.Stationary, FloorType.XRay, FloorType.Ultrasonic, FloorType.Laboratory, FloorType.Surgery, FloorType.WaitRoom };
	/// <summary>
	/// Xp needed to leave level 1, 2, 3...
	/// </summary>
	private static readonly int[] levelXp = { 50, 150, 300, 500, 800 };
	private static readonly List<ItemData> decoItems = new List<ItemData>();
	private static readonly List<ItemData> treatmentItems = new List<ItemData>();
	private static readonly AudioClip buttonClip = new AudioClip { name = "button" };

	private Value movieRef, decoInv, treatmentInv, floorTypes, animalTypes, ownedFloors, floorPrices, xpPerLevel, movementIcons, inAppData, achievementData;
	private AnimalData patient;

	/// <summary>
	/// Static constructor, runs once before the type is first used.
	/// </summary>
	static HospitalMovie()
	{
		for (int i = 1; i < (int)DecoItem.COUNT; i++)
			decoItems.Add(new ItemData(i, ((DecoItem)i).ToString(), 20 * i, 1 + i / 5, StrokeGameType.NONE));
		for (int i = 0; i <= (int)TreatmentItem.item_implant; i++)
			treatmentItems.Add(new ItemData(i, ((TreatmentItem)i).ToString(), 0, 1, StrokeGameType.Tap));
	}

	/// <summary>
	/// Closes the SWF file. This is essential when closing the game, as non-closed SWF files
	/// will leave the game running even after pressing home button, back button, settings button
	/// and then pressing on Exit.
	/// </summary>
	public static void DestroySwf()
	{
		instance = null;
	}

	/// <summary>
	/// Per-item data: id, Flash class name, price, required level and game type.
	/// </summary>
	private class ItemData{
		public int id;
		public string itemClass;
		public int money;
		public int level;
		public StrokeGameType strokeGameType;

		public ItemData(int _id, string _itemClass, int _money, int _level, StrokeGameType _strokeGameType){
			id = _id;
			itemClass = _itemClass;
			money = _money;
			level = _level;
			strokeGameType = _strokeGameType;
		}
	}

	/// <summary>
	/// Serializable holders for data passed to Flash.
	/// </summary>
	[Serializable]
	public class FloorPrice{
		public FloorType floorType;
		public int money;
	}

	[Serializable]
	public class MovementIcon{
		public int animalId;
		public AnimalType animalType;
		public StatusIcon statusIcon;
	}

	[Serializable]
	public class InAppData{
		public AnimalType animalType;
		public string price;
		public bool bought;
		public bool enabled;
	}

	/// <summary>
	/// Cache references to Unity objects
	/// </summary>
	/// <param name="movieRef">Movie reference.</param>
	public override void OnRegisterSWFCallback(Scaleform.Value movieRef)
	{
		this.movieRef = movieRef;
		instance = this;
	}

	/// <summary>
	/// Stores the Flash arrays given at registration so later updates can fill them.
	/// </summary>
	public void SetArrayReferences(
		Value _decoInv
		, Value _treatmentInv
		, Value _floorTypes
		, Value _animalTypes
		, Value _ownedFloors
		, Value _floorPrices
		, Value _xpPerLevel
		, Value _movementIcons
		, Value _inAppData
		, Value _achievementData)
	{
		decoInv = _decoInv;
		treatmentInv = _treatmentInv;
		floorTypes = _floorTypes;
		animalTypes = _animalTypes;
		ownedFloors = _ownedFloors;
		floorPrices = _floorPrices;
		xpPerLevel = _xpPerLevel;
		movementIcons = _movementIcons;
		inAppData = _inAppData;
		achievementData = _achievementData;
		AddDeco();
		SetFloorTypesInFlash(floorTypes);
		SetAnimalTypesInFlash(animalTypes);
		UpdateOwnedFloorsInFlash();
		SetFloorPricesInFlash(floorPrices);
		SetXpPerLevelInFlash(xpPerLevel);
		UpdateMovementIcons();
		UpdateInAppData();
		SetAchievementData();
		UnityEngine.Object.FindObjectOfType<ScaleformLevel>()?.SendMessage("OnSwfReady");
	}

	/// <summary>
	/// Set flag that state of the popup should be set in flash
	/// </summary>
	/// <param name="_visible">If set to <c>true</c> [visible].</param>
	public void ShowStartPopup(bool _visible)
	{
		movieRef.Invoke("showStartPopup", _visible);
	}

	/// <summary>
	/// Called when the news system is shown or hidden.
	/// </summary>
	public void OnNewsSystemVisible( bool _visible )
	{
		movieRef.Invoke("onNewsSystemVisible", _visible);
	}

	private void AddDeco ()
	{
		Fill(decoInv, decoItems);
	}

	/// <summary>
	/// Called by flash callback
	/// </summary>
	public void OnBackButton()
	{
		if (UnityEngine.Object.FindObjectOfType<ScaleformLevel>().levelType == LevelType.WorldMap)
		{
			DestroySwf();
			Application.Quit();
			return;
		}
		OnLoadingLevel();
		Application.LoadLevel(LevelType.WorldMap.ToString());
	}

	/// <summary>
	/// Enables the interaction of dragging deco items onto the screen.
	/// </summary>
	/// <param name="_enabled">If set to <c>true</c> [enabled].</param>
	public void EnableDecoEditMode(bool _enabled)
	{
		movieRef.Invoke("enableDecoEditMode", _enabled);
		ScaleformClickRayCast.worldClicks = !_enabled;
	}

	/// <summary>
	/// Triggers when the deco popup was closed by the user in flash.
	/// </summary>
	public void OnDecoPopupClosedByUser()
	{
		ScaleformClickRayCast.worldClicks = true;
	}

	/// <summary>
	/// Called from Flash when dragging an item starts.
	/// </summary>
	public void OnStartItemDrag()
	{	
		ScaleformClickRayCast.worldClicks = false;
	}

	/// <summary>
	/// Called by flash when the player dropped a deco item on the screen.
	/// </summary>
	/// <param name="_decoItem">The deco item.</param>
	/// <param name="_x">The x position.</param>
	/// <param name="_y">The y position.</param>
	public void OnDecoItemDropped(int _decoItem, double _x, double _y)
	{
		ScaleformClickRayCast.worldClicks = true;
		if (!Pay(decoItems[_decoItem - 1].money))
			return;
		AchievementManager.Count("BuyDeco");
		AchievementManager.Count("BuyDeco_" + (DecoItem)_decoItem);
		new GameObject(((DecoItem)_decoItem).ToString()).transform.position = Camera.main.ScreenToWorldPoint(new Vector3((float)_x, (float)_y));
		SetRewards();
		AddDeco();
	}

	/// <summary>
	/// Called by flash when the player dropped an item onto the screen. After the package box => item animation.
	/// </summary>
	/// <param name="_x">The x position.</param>
	/// <param name="_y">The y position.</param>
	public void OnTreatmentItemDropped(double _x, double _y)
	{
		ScaleformClickRayCast.worldClicks = true;
		RaycastHit hit;
		bool correct = Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3((float)_x, (float)_y)), out hit) && hit.collider.GetComponent<Animal>() != null;
		ShowTreatmentItemFeedback(correct);
		if (!correct)
			return;
		patient.items.RemoveAt(0);
		ShowTreatmentItems(patient);
		if (patient.items.Count > 0)
			return;
		patient.statusIcon = StatusIcon.diagnosis_healthy;
		UpdateStatusIconOnClipBoard(patient);
		AchievementManager.Count("HealedAnimals_" + patient.animalType);
		AchievementManager.Count("HealedAnimals_" + AnimalType.All);
	}

	/// <summary>
	/// Feedback for a dropped item; true means the correct one.
	/// </summary>
	public void ShowTreatmentItemFeedback(bool _isCorrectItem)
	{
		movieRef.Invoke("showTreatmentItemFeedback", _isCorrectItem);
	}

	public void ShowTreatmentItems(AnimalData _animalData)
	{
		patient = _animalData;
		Fill(treatmentInv, _animalData.items.Select(i => treatmentItems[(int)i]));
	}

	public void UpdateStatusIconOnClipBoard(AnimalData _ad)
	{
		movieRef.Invoke("updateStatusIconOnClipBoard", _ad.id, _ad.statusIcon);
	}

	/// <summary>
	/// Plays a minigame animation for the given animal species.
	/// </summary>
	public void ShowStrokeGameAni(StrokeGameAni _gameAni, AnimalType _animalType)
	{
		movieRef.Invoke("showStrokeGameAni", _gameAni, _animalType);
		AchievementManager.Count("Minigame_" + _gameAni);
	}

	/// <summary>
	/// Progress of the stroke minigame.
	/// </summary>
	public void SetStrokeProgress(float _progress)
	{
		movieRef.Invoke("setStrokeProgress", _progress);
	}
	
	/// <summary>
	/// Ends the running stroke minigame in the movie.
	/// </summary>
	public void EndStrokeGame()
	{
		movieRef.Invoke("endStrokeGame");
	}

	/// <summary>
	/// Loading begins and loading ends, with the type of level loaded.
	/// </summary>
	public void OnLoadingLevel()
	{
		movieRef.Invoke("onLoadingLevel");
	}

	public void OnLevelLoaded(LevelType _levelType )
	{
		movieRef.Invoke("onLevelLoaded", _levelType);
		SetRewards();
		UpdateMovementIcons();
	}

	public void SetRewards()
	{
		movieRef.Invoke("setRewards", PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("level", 1));
	}

	/// <summary>
	/// Coins are placed in screen coordinates, not world positions.
	/// </summary>
	public void AddCoin(CoinType _coinType, Vector3 _screenPos, int _value)
	{
		movieRef.Invoke("addCoin", _coinType, _screenPos, _value);
		string key = _coinType == CoinType.Money ? "money" : "xp";
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + _value);
		for (int level = PlayerPrefs.GetInt("level", 1); level <= levelXp.Length && PlayerPrefs.GetInt("xp") >= levelXp[level - 1]; level++)
		{
			PlayerPrefs.SetInt("level", level + 1);
			ShowLevelUpFlyIn("", string.Join(",", decoItems.Where(d => d.level == level + 1).Select(d => d.itemClass)), "");
		}
		AchievementManager.Count("RewardsCollected");
		SetRewards();
	}

	/// <summary>
	/// Fill the arrays saved by SetArrayReferences.
	/// </summary>
	private void SetFloorTypesInFlash(Value _floorTypes)
	{
		Fill(_floorTypes, roomFloors.Except(OwnedFloors(VisitedContinent)));
	}

	private void SetAnimalTypesInFlash(Value _animalTypes)
	{	
		Fill(_animalTypes, Enumerable.Range((int)AnimalType.Lion, AnimalType.COUNT - AnimalType.Lion).Select(i => (AnimalType)i));
	}

	/// <summary>
	/// Pushes owned floors to Flash after a purchase or change.
	/// </summary>
	public void UpdateOwnedFloorsInFlash()
	{
		Fill(ownedFloors, OwnedFloors(VisitedContinent));
	}

	private void SetFloorPricesInFlash(Value _floorPrices)
	{
		Fill(_floorPrices, roomFloors.Select(f => new FloorPrice { floorType = f, money = FloorMoney(f) }));
	}

	/// <summary>
	/// Buys the floor.
	/// </summary>
	/// <param name="_floorType">Type of the floor.</param>
	/// <param name="_animalType">Type of the animal.</param>
	public void BuyFloor(int _floorType, int _animalType)
	{
		if (!Pay(FloorMoney((FloorType)_floorType)))
			return;
		List<FloorType> floors = OwnedFloors(VisitedContinent);
		floors.Add((FloorType)_floorType);
		PlayerPrefs.SetString("floors_" + VisitedContinent, string.Join(",", floors));
		AchievementManager.Count("BuyFloors");
		SetRewards();
		UpdateOwnedFloorsInFlash();
		UpdateBuyFloorButton();
	}

	/// <summary>
	/// Called by Scaleform when the BtnBuy floor has been shown/hidden / set visible/invisible
	/// </summary>
	/// <param name="_open">If set to <c>true</c> [open].</param>
	public void OnFloorPopupChanged(bool _open)
	{
		ScaleformClickRayCast.worldClicks = !_open;
	}

	/// <summary>
	/// Gets callen by Scaleform when the user closes the popup.
	/// </summary>
	public void OnFloorPopupClosedByUser()
	{
		ScaleformClickRayCast.worldClicks = true;
	}

	/// <summary>
	/// Sends the XP needed for each level to Flash.
	/// </summary>
	private void SetXpPerLevelInFlash(Value _xpPerLevel)
	{	
		Fill(_xpPerLevel, levelXp);
	}

	/// <summary>
	/// Send the movement icons to Flash
	/// </summary>
	public void UpdateMovementIcons()
	{
		Fill(movementIcons, AnimalData.animals.Where(a => a.movementState == MovementState.WaitingAtEntrance)
			.Select(a => new MovementIcon { animalId = a.id, animalType = a.animalType, statusIcon = a.statusIcon }));
	}

	/// <summary>
	/// Called by flash when the user clicked on a movement icon
	/// </summary>
	/// <param name="_animalId">The animal identifier.</param>
	public void OnMovementIconClicked(int _animalId)
	{
		AnimalData ad = AnimalData.animals.Find(a => a.id == _animalId);
		if (!OwnedFloors(VisitedContinent).Contains(ad.floorType))
			return;
		ad.target = new WPData(WaypointType.ElevatorOut, ad.floorType);
		ad.movementState = MovementState.Walking;
		UpdateMovementIcons();
	}

	/// <summary>
	/// Blinks the home button in the UI.
	/// </summary>
	public void BlinkHomeButton ()
	{
		movieRef.Invoke("blinkHomeButton");
	}

	/// <summary>
	/// Updates the Buy Floor Button.
	/// Sets the Floor Types in Flash, which updates the visibility of the button in Flash.
	/// </summary>
	public void UpdateBuyFloorButton()
	{
		SetFloorTypesInFlash(floorTypes);
	}

	/// <summary>
	/// Refreshes the deco button state.
	/// </summary>
	public void UpdateDecoButton()
	{
		AddDeco();
	}

	/// <summary>
	/// Popups closed from Unity, as opposed to the ...ClosedByUser callbacks from Flash.
	/// </summary>
	public void CloseDecoPopup()
	{	
		movieRef.Invoke("closeDecoPopup");
	}

	public void CloseBuyFloorPopup()
	{
		movieRef.Invoke("closeBuyFloorPopup");
	}

	public void CloseInAppShop()
	{
		movieRef.Invoke("closeInAppShop");
	}

	public void CloseAchievementPopup()
	{
		movieRef.Invoke("closeAchievementPopup");
	}

	/// <summary>
	/// Called when the achievement popup opens or closes.
	/// </summary>
	public void OnAchievementPopupChanged(bool _open)
	{
		ScaleformClickRayCast.worldClicks = !_open;
	}

	/// <summary>
	/// Shows the level up fly in.
	/// </summary>
	/// <param name="_floorIcons">The floor icons.</param>
	/// <param name="_decoIcons">The deco icons.</param>
	/// <param name="_illnessIcons">The illness icons.</param>
	public void ShowLevelUpFlyIn(string _floorIcons, string _decoIcons, string _illnessIcons)
	{
		movieRef.Invoke("showLevelUpFlyIn", _floorIcons, _decoIcons, _illnessIcons);
	}

	/// <summary>
	/// Shows an achievement fly-in with icon, rewards and localisation ids.
	/// </summary>
	public void ShowAchievementUpFlyIn(string _iconClassName, int _money, int _xp, string _locaId, string _descrLocaId)
	{		
		movieRef.Invoke("showAchievementUpFlyIn", _iconClassName, _money, _xp, _locaId, _descrLocaId);
	}

	public void ShowInAppShop()
	{
		UpdateInAppData();
		movieRef.Invoke("showInAppShop");
	}

	public void RestoreInApps()
	{
		InAppBilling.Restore(_products => {
			foreach (string product in _products)
				PlayerPrefs.SetInt("inapp_" + product, 1);
			UpdateInAppData();
		});
	}

	/// <summary>
	/// Takes an int from Flash that stands for an AnimalType value.
	/// </summary>
	public void BuyInApp(int _animalType)
	{
		InAppBilling.Purchase(((AnimalType)_animalType).ToString(), _paid => {
			if (_paid)
				PlayerPrefs.SetInt("inapp_" + (AnimalType)_animalType, 1);
			UpdateInAppData();
		});
	}

	/// <summary>
	/// Updates the info about enabled/disabled and prices of in-apps
	/// </summary>
	public void UpdateInAppData()
	{
		Fill(inAppData, Enumerable.Range((int)AnimalType.All, AnimalType.COUNT - AnimalType.All).Select(i => (AnimalType)i).Where(t => t != AnimalType.Lion)
			.Select(t => new InAppData { animalType = t, price = InAppBilling.Price(t.ToString()), bought = PlayerPrefs.GetInt("inapp_" + t) == 1, enabled = InAppBilling.IsAvailable() }));
	}

	/// <summary>
	/// Called from InAppShop-script
	/// </summary>
	public void OnInternetChanged(bool _isOnline)
	{
		UpdateInAppData();
		movieRef.Invoke("onInternetChanged", _isOnline);
	}

	/// <summary>
	/// Sends achievement data to Flash; UpdateAchievementData refreshes it later.
	/// </summary>
	private void SetAchievementData()
	{
		if (AchievementManager.system != null)
			Fill(achievementData, AchievementManager.system.achievements);
	}

	public void UpdateAchievementData()
	{
		SetAchievementData();
	}

	/// <summary>
	/// Sets up the world map UI in the movie.
	/// </summary>
	public void InitWorldMap()
	{	
		movieRef.Invoke("initWorldMap");
	}

	/// <summary>
	/// Sets a single string based on a localisation id 
	/// </summary>
	/// <param name="_locaId">localized string id</param>
	/// <param name="_locaString">the string to localize ("" to use local string)</param>
	public void SetLocaString(string _locaId, string _locaString)
	{		
		movieRef.Invoke("setLocaString", _locaId, _locaString);
	}

	/// <summary>
	/// Sets a movie clip to show and a text to use.
	/// </summary>
	/// <param name="_locaId">Loca identifier.</param>
	/// <param name="_movieName">Name of the movie.</param>
	public void SetTutorialText(string _locaId, string _movieName)
	{		
		movieRef.Invoke("setTutorialText", _locaId, _movieName);
	}

	/// <summary>
	/// Button click and close click sounds called from Flash.
	/// </summary>
	public void ButtonSound()
	{
		AudioSource.PlayClipAtPoint(buttonClip, Vector3.zero);
	}

	public void CloseButtonSound()
	{
		AudioSource.PlayClipAtPoint(buttonClip, Vector3.zero);
	}

	/// <summary>
	/// The continent whose building was entered last.
	/// </summary>
	public static Continent VisitedContinent { get { return (Continent)PlayerPrefs.GetInt("continent"); } }

	/// <summary>
	/// The floors bought for a continent's building, in the order bought.
	/// </summary>
	public static List<FloorType> OwnedFloors(Continent _continent)
	{
		return PlayerPrefs.GetString("floors_" + _continent).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
			.Select(f => (FloorType)Enum.Parse(typeof(FloorType), f)).ToList();
	}

	private static int FloorMoney(FloorType _floor)
	{
		return 100 * (Array.IndexOf(roomFloors, _floor) + 1);
	}

	/// <summary>
	/// Takes the money when there is enough; false buys nothing.
	/// </summary>
	private static bool Pay(int _money)
	{
		int money = PlayerPrefs.GetInt("money");
		if (money < _money)
			return false;
		PlayerPrefs.SetInt("money", money - _money);
		return true;
	}

	private static void Fill(Value _array, IEnumerable _elements)
	{
		_array.ClearElements();
		int i = 0;
		foreach (object element in _elements)
			_array.SetElement(i++, element);
	}
}
