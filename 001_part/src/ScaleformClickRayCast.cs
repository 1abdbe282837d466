using UnityEngine;
using Scaleform;

/// <summary>
/// Scaleform click raycast that reports hit objects or empty clicks.
/// </summary>
public class ScaleformClickRayCast : ClickRayCast
{
	protected override void OnObjectActivated(GameObject _obj)
	{	
	}

	protected override void OnNothingClicked()
	{
	}
}
