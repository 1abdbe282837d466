using System;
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
	/// Static constructor, runs once before the type is first used.
	/// </summary>
	static HospitalMovie()
	{
	}

	/// <summary>
	/// Closes the SWF file. This is essential when closing the game, as non-closed SWF files
	/// will leave the game running even after pressing home button, back button, settings button
	/// and then pressing on Exit.
	/// </summary>
	public static void DestroySwf()
	{
	}

	/// <summary>
	/// Per-item data: id, Flash class name, price, required level and game type.
	/// </summary>
	private class ItemData{
		public ItemData(int _id, string _itemClass, int _money, int _level, StrokeGameType _strokeGameType){
		}
	}

	/// <summary>
	/// Serializable holders for data passed to Flash.
	/// </summary>
	[Serializable]
	public class FloorPrice{

	}

	[Serializable]
	public class MovementIcon{
	}

	[Serializable]
	public class InAppData{
	}

	/// <summary>
	/// Cache references to Unity objects
	/// </summary>
	/// <param name="movieRef">Movie reference.</param>
	public override void OnRegisterSWFCallback(Scaleform.Value movieRef)
	{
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
	}

	/// <summary>
	/// Set flag that state of the popup should be set in flash
	/// </summary>
	/// <param name="_visible">If set to <c>true</c> [visible].</param>
	public void ShowStartPopup(bool _visible)
	{
	}

	/// <summary>
	/// Called when the news system is shown or hidden.
	/// </summary>
	public void OnNewsSystemVisible( bool _visible )
	{
	}

	private void AddDeco ()
	{
	}

	/// <summary>
	/// Called by flash callback
	/// </summary>
	public void OnBackButton()
	{
	}

	/// <summary>
	/// Enables the interaction of dragging deco items onto the screen.
	/// </summary>
	/// <param name="_enabled">If set to <c>true</c> [enabled].</param>
	public void EnableDecoEditMode(bool _enabled)
	{
	}

	/// <summary>
	/// Triggers when the deco popup was closed by the user in flash.
	/// </summary>
	public void OnDecoPopupClosedByUser()
	{
	}

	/// <summary>
	/// Called from Flash when dragging an item starts.
	/// </summary>
	public void OnStartItemDrag()
	{	
	}

	/// <summary>
	/// Called by flash when the player dropped a deco item on the screen.
	/// </summary>
	/// <param name="_decoItem">The deco item.</param>
	/// <param name="_x">The x position.</param>
	/// <param name="_y">The y position.</param>
	public void OnDecoItemDropped(int _decoItem, double _x, double _y)
	{
		
	}

	/// <summary>
	/// Called by flash when the player dropped an item onto the screen. After the package box => item animation.
	/// </summary>
	/// <param name="_x">The x position.</param>
	/// <param name="_y">The y position.</param>
	public void OnTreatmentItemDropped(double _x, double _y)
	{
	}

	/// <summary>
	/// Feedback for a dropped item; true means the correct one.
	/// </summary>
	public void ShowTreatmentItemFeedback(bool _isCorrectItem)
	{
	}

	public void ShowTreatmentItems(AnimalData _animalData)
	{
	}

	public void UpdateStatusIconOnClipBoard(AnimalData _ad)
	{
	}

	/// <summary>
	/// Plays a minigame animation for the given animal species.
	/// </summary>
	public void ShowStrokeGameAni(StrokeGameAni _gameAni, AnimalType _animalType)
	{
	}

	/// <summary>
	/// Progress of the stroke minigame.
	/// </summary>
	public void SetStrokeProgress(float _progress)
	{
	}
	
	/// <summary>
	/// Ends the running stroke minigame in the movie.
	/// </summary>
	public void EndStrokeGame()
	{
	}

	/// <summary>
	/// Loading begins and loading ends, with the type of level loaded.
	/// </summary>
	public void OnLoadingLevel()
	{
	}

	public void OnLevelLoaded(LevelType _levelType )
	{
	}

	public void SetRewards()
	{
	}

	/// <summary>
	/// Coins are placed in screen coordinates, not world positions.
	/// </summary>
	public void AddCoin(CoinType _coinType, Vector3 _screenPos, int _value)
	{
	}

	/// <summary>
	/// Fill the arrays saved by SetArrayReferences.
	/// </summary>
	private void SetFloorTypesInFlash(Value _floorTypes)
	{
	}

	private void SetAnimalTypesInFlash(Value _animalTypes)
	{	
	}

	/// <summary>
	/// Pushes owned floors to Flash after a purchase or change.
	/// </summary>
	public void UpdateOwnedFloorsInFlash()
	{
	}

	private void SetFloorPricesInFlash(Value _floorPrices)
	{
	}

	/// <summary>
	/// Buys the floor.
	/// </summary>
	/// <param name="_floorType">Type of the floor.</param>
	/// <param name="_animalType">Type of the animal.</param>
	public void BuyFloor(int _floorType, int _animalType)
	{
	}

	/// <summary>
	/// Called by Scaleform when the BtnBuy floor has been shown/hidden / set visible/invisible
	/// </summary>
	/// <param name="_open">If set to <c>true</c> [open].</param>
	public void OnFloorPopupChanged(bool _open)
	{
		
	}

	/// <summary>
	/// Gets callen by Scaleform when the user closes the popup.
	/// </summary>
	public void OnFloorPopupClosedByUser()
	{
	}

	/// <summary>
	/// Sends the XP needed for each level to Flash.
	/// </summary>
	private void SetXpPerLevelInFlash(Value _xpPerLevel)
	{	
	}

	/// <summary>
	/// Send the movement icons to Flash
	/// </summary>
	public void UpdateMovementIcons()
	{
	}

	/// <summary>
	/// Called by flash when the user clicked on a movement icon
	/// </summary>
	/// <param name="_animalId">The animal identifier.</param>
	public void OnMovementIconClicked(int _animalId)
	{
	}

	/// <summary>
	/// Blinks the home button in the UI.
	/// </summary>
	public void BlinkHomeButton ()
	{
	}

	/// <summary>
	/// Updates the Buy Floor Button.
	/// Sets the Floor Types in Flash, which updates the visibility of the button in Flash.
	/// </summary>
	public void UpdateBuyFloorButton()
	{
	}

	/// <summary>
	/// Refreshes the deco button state.
	/// </summary>
	public void UpdateDecoButton()
	{
	}

	/// <summary>
	/// Popups closed from Unity, as opposed to the ...ClosedByUser callbacks from Flash.
	/// </summary>
	public void CloseDecoPopup()
	{	
	}

	public void CloseBuyFloorPopup()
	{
	}

	public void CloseInAppShop()
	{
	}

	public void CloseAchievementPopup()
	{
	}

	/// <summary>
	/// Called when the achievement popup opens or closes.
	/// </summary>
	public void OnAchievementPopupChanged(bool _open)
	{
	}

	/// <summary>
	/// Shows the level up fly in.
	/// </summary>
	/// <param name="_floorIcons">The floor icons.</param>
	/// <param name="_decoIcons">The deco icons.</param>
	/// <param name="_illnessIcons">The illness icons.</param>
	public void ShowLevelUpFlyIn(string _floorIcons, string _decoIcons, string _illnessIcons)
	{
		
	}

	/// <summary>
	/// Shows an achievement fly-in with icon, rewards and localisation ids.
	/// </summary>
	public void ShowAchievementUpFlyIn(string _iconClassName, int _money, int _xp, string _locaId, string _descrLocaId)
	{		
	}

	public void ShowInAppShop()
	{
	}

	public void RestoreInApps()
	{
	}

	/// <summary>
	/// Takes an int from Flash that stands for an AnimalType value.
	/// </summary>
	public void BuyInApp(int _animalType)
	{
	}

	/// <summary>
	/// Updates the info about enabled/disabled and prices of in-apps
	/// </summary>
	public void UpdateInAppData()
	{
	}

	/// <summary>
	/// Called from InAppShop-script
	/// </summary>
	public void OnInternetChanged(bool _isOnline)
	{
	}

	/// <summary>
	/// Sends achievement data to Flash; UpdateAchievementData refreshes it later.
	/// </summary>
	private void SetAchievementData()
	{
	}

	public void UpdateAchievementData()
	{
		
	}

	/// <summary>
	/// Sets up the world map UI in the movie.
	/// </summary>
	public void InitWorldMap()
	{	
	}

	/// <summary>
	/// Sets a single string based on a localisation id 
	/// </summary>
	/// <param name="_locaId">localized string id</param>
	/// <param name="_locaString">the string to localize ("" to use local string)</param>
	public void SetLocaString(string _locaId, string _locaString)
	{		
	}

	/// <summary>
	/// Sets a movie clip to show and a text to use.
	/// </summary>
	/// <param name="_locaId">Loca identifier.</param>
	/// <param name="_movieName">Name of the movie.</param>
	public void SetTutorialText(string _locaId, string _movieName)
	{		
	}

	/// <summary>
	/// Button click and close click sounds called from Flash.
	/// </summary>
	public void ButtonSound()
	{
	}

	public void CloseButtonSound()
	{
	}
}
