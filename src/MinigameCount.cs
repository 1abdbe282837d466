using System;

/// <summary>
/// Achievement for playing a certain minigame n times.
/// </summary>
[Serializable]
public class MinigameCount : Achievement
{
	/// <summary>
	/// Counts plays of the listed minigame animations, grouped under one localisation type.
	/// </summary>
	public MinigameCount(int _count, int _reward, int _milestone, string _iconClassName, StrokeGameAni[] _gameTypes, string _locaType)
		: base(_count, _reward, _milestone, _iconClassName, "achievement_minigame_" + _locaType, Array.ConvertAll(_gameTypes, g => "Minigame_" + g))
	{
	}
}
