using System;

/// <summary>
/// Achievement for purchasing floors.
/// </summary>
[Serializable]
public class BuyFloors : Achievement
{
	/// <summary>
	/// Achievement counting bought floors, with a reward and milestone.
	/// </summary>
	public BuyFloors(int _numFloors, int _reward, int _milestone, string _iconClassName)
		: base(_numFloors, _reward, _milestone, _iconClassName, "achievement_buyfloors", "BuyFloors")
	{
	}
}
