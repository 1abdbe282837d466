using System;

/// <summary>
/// Achievement for clicking certain buttons n times.
/// </summary>
[Serializable]
public class ClickedButton : Achievement
{
	/// <summary>
	/// Counts clicks on a news UI button toward the milestone.
	/// </summary>
	public ClickedButton(NewsGUI.ButtonName _buttonName, int _reward, int _milestone, string _iconClassName)
		: base(_milestone, _reward, _milestone, _iconClassName, "achievement_clicked_" + _buttonName, "ClickedButton_" + _buttonName)
	{
	}
}
