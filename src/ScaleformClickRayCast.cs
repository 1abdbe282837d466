using UnityEngine;
using Scaleform;

/// <summary>
/// Scaleform click raycast that reports hit objects or empty clicks.
/// </summary>
public class ScaleformClickRayCast : ClickRayCast
{
	/// <summary>
	/// Off while a popup is open or an item is dragged: then clicks reach no object in the world.
	/// </summary>
	public static bool worldClicks = true;

	protected override void OnObjectActivated(GameObject _obj)
	{	
		if (worldClicks)
			_obj.SendMessage("OnUserClick", SendMessageOptions.DontRequireReceiver);
	}

	protected override void OnNothingClicked()
	{
		HospitalMovie.instance.CloseDecoPopup();
		HospitalMovie.instance.CloseBuyFloorPopup();
		HospitalMovie.instance.CloseInAppShop();
		HospitalMovie.instance.CloseAchievementPopup();
	}
}
