using System;

/// <summary>
/// Achievement for purchasing a certain number of decoratinos.
/// Serializable so achievement progress can be saved with Unity serialization.
/// </summary>
[Serializable]
public class BuyDeco : Achievement
{
	public BuyDeco(int _numDeco, int _reward, int _milestone, string _iconClassName)
		: base(_numDeco, _reward, _milestone, _iconClassName, "achievement_buydeco", "BuyDeco")
	{
	}

	/// <summary>
	/// Overload that counts only the listed deco items and uses a localisation key for the type.
	/// </summary>
	public BuyDeco(int _numDeco, int _reward, int _milestone, string _iconClassName, DecoItem[] _countedItems, string _locaDecoType)
		: base(_numDeco, _reward, _milestone, _iconClassName, "achievement_buydeco_" + _locaDecoType, Array.ConvertAll(_countedItems, d => "BuyDeco_" + d))
	{
	}
}
