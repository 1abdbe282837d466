// Stand-in for the news/cross-promotion package (NewsGUI, namespace NewsSystem): no news are
// fetched or drawn; the host raises its two events as the package's UI would.
using System;

namespace NewsSystem { }

public class NewsGUI
{
	public enum ButtonName { MoreGames, Facebook, Rate }

	/// <summary>
	/// A button of the news UI was clicked; the news UI was shown (true) or hidden (false).
	/// </summary>
	public static event Action<ButtonName> OnButtonClicked;
	public static event Action<bool> OnVisibilityChanged;

	public static void Click(ButtonName _button) { OnButtonClicked?.Invoke(_button); }
	public static void SetVisible(bool _visible) { OnVisibilityChanged?.Invoke(_visible); }
}
